using System;
using System.Collections.Generic;
using System.IO;
using SolteBex;

namespace FactoryWrite
{
    /// <summary>
    /// One wave of a VSD as the editor holds it: 8 waves of 8 phases (NewWaveDatas) and the NM
    /// table (NewWaveNMDatas). Digital voltages are relative to the standard voltage: the head
    /// board's wave DAC spans 0 to the standard voltage in 12 bits (GetSlope). The head-board
    /// name passed to the parsers is the editor's only board type (UserControl8.GetHBType), which
    /// has this one layout.
    /// Board record (NewGetBytes, read back by NewParse2), little-endian: byte VSD, byte wave, byte
    /// write-wave flag, byte new-layout flag, float standard voltage, ushort phase total, ushort[8]
    /// phases per wave, bytes Summary1, Summary3, Summary4; per NM entry a byte of NM bits (bit b
    /// set when m_NM[b] is "00") and a ushort cycle; per phase ushort cycle, start and end
    /// digital voltages.
    /// </summary>
    internal class WaveData
    {
        private const int FullScale = 0xFFF;
        private const int HeaderSize = 29;
        private readonly double m_CycleValue;
        private float m_Slope;
        public List<NewWaveDataItem> NewWaveDatas = new List<NewWaveDataItem>();
        public List<NewWaveNMItem> NewWaveNMDatas = new List<NewWaveNMItem>();
        public Dictionary<string, byte> WaveSummary = new Dictionary<string, byte>();
        public double[] m_Wave2Correction = new double[8];

        public WaveData(int waveSeg, int nmSeg, double cycle)
        {
            m_CycleValue = cycle;
            for (int i = 0; i < waveSeg; i++)
                NewWaveDatas.Add(new NewWaveDataItem());
            for (int i = 0; i < nmSeg; i++)
                NewWaveNMDatas.Add(new NewWaveNMItem());
        }

        /// <summary>The phases' end points as they stand now (a new list on each read).</summary>
        public List<WaveDataSnip> WaveDatas
        {
            get
            {
                List<WaveDataSnip> snips = new List<WaveDataSnip>();
                double time = 0;
                foreach (NewWaveDataItem p in NewWaveDatas)
                {
                    time += p.m_dVoltage_Cycle;
                    snips.Add(new WaveDataSnip { End = new VDData { D = (float)time, V = (float)(NewWaveDatas[0].m_StandardVoltage * p.m_VoltageEnd_Percentage / 100.0) } });
                }
                return snips;
            }
        }

        /// <summary>The time of all phases in a row, in µs: the longest one firing can take.</summary>
        public float MaxCycle
        {
            get
            {
                double time = 0;
                foreach (NewWaveDataItem p in NewWaveDatas)
                    time += p.m_dVoltage_Cycle;
                return (float)time;
            }
        }

        /// <summary>The VSD is 1 to 4 and the total cycles fit the 15 bits Summary3/4 keep.</summary>
        public bool Validation(int vsd)
        {
            int total = 0;
            foreach (NewWaveDataItem p in NewWaveDatas)
                total += (int)(p.m_dVoltage_Cycle * m_CycleValue + 0.5);
            return vsd >= 1 && vsd <= 4 && total < 0x8000;
        }

        public void GetSlope(float standardVoltage)
        {
            m_Slope = standardVoltage > 0 ? FullScale / standardVoltage : 0f;
        }

        public int G4_Voltage2DigitalValue(float voltage)
        {
            return (int)(voltage * m_Slope + 0.5f);
        }

        public float G4_DigitalValue2Voltage(int digital, bool round, bool log)
        {
            float voltage = digital / m_Slope;
            if (round)
                voltage = (float)Math.Round(voltage, 1);
            if (log)
                CoreInterface.WriteLogNormal(string.Format("Digital {0} = {1} V", digital, voltage));
            return voltage;
        }

        public byte[] NewGetBytes(bool writeWave, bool newLayout, int vsd, int wave, ushort[] counts, ushort total)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)vsd);
            w.Write((byte)wave);
            w.Write(writeWave);
            w.Write(newLayout);
            w.Write((float)NewWaveDatas[0].m_StandardVoltage);
            w.Write(total);
            for (int i = 0; i < 8; i++)
                w.Write(counts[i]);
            foreach (string key in new[] { "Summary1", "Summary3", "Summary4" })
                w.Write(WaveSummary.ContainsKey(key) ? WaveSummary[key] : (byte)0);
            foreach (NewWaveNMItem nm in NewWaveNMDatas)
            {
                byte bits = 0;
                for (int b = 0; b < 8; b++)
                    if (nm.m_NM[b] == "00")
                        bits |= (byte)(1 << b);
                w.Write(bits);
                w.Write((ushort)nm.m_Cycle);
            }
            foreach (NewWaveDataItem p in NewWaveDatas)
            {
                w.Write(p.m_Voltage_Cycle);
                w.Write((ushort)p.m_VoltageStart);
                w.Write((ushort)p.m_VoltageEnd);
            }
            return ms.ToArray();
        }

        /// <summary>Reads a record NewGetBytes wrote; a short one (an empty board) reads as zeros.</summary>
        public void NewParse2(string hb, byte[] data, float cycle)
        {
            byte[] buf = new byte[HeaderSize + 3 * NewWaveNMDatas.Count + 6 * NewWaveDatas.Count];
            Array.Copy(data, buf, Math.Min(data.Length, buf.Length));
            BinaryReader r = new BinaryReader(new MemoryStream(buf));
            r.ReadBytes(4);
            float standardVoltage = r.ReadSingle();
            r.ReadBytes(18);
            WaveSummary["Summary1"] = r.ReadByte();
            WaveSummary["Summary3"] = r.ReadByte();
            WaveSummary["Summary4"] = r.ReadByte();
            foreach (NewWaveNMItem nm in NewWaveNMDatas)
            {
                byte bits = r.ReadByte();
                for (int b = 0; b < 8; b++)
                    nm.m_NM[b] = (bits & (1 << b)) != 0 ? "00" : "01";
                nm.m_Cycle = r.ReadUInt16();
                nm.m_dCycle = nm.m_Cycle / cycle;
            }
            if (NewWaveDatas.Count > 0)
                NewWaveDatas[0].m_StandardVoltage = standardVoltage;
            foreach (NewWaveDataItem p in NewWaveDatas)
            {
                ushort cycles = r.ReadUInt16();
                SetPhase(p, r.ReadUInt16() * 100.0 / FullScale, r.ReadUInt16() * 100.0 / FullScale, cycles, cycle);
            }
            UpdateNMCorrect(cycle, false);
        }

        private static void SetPhase(NewWaveDataItem p, double startPercentage, double endPercentage, ushort cycles, double cycle)
        {
            p.m_VoltageStart_Percentage = Math.Round(startPercentage, 1);
            p.m_VoltageEnd_Percentage = Math.Round(endPercentage, 1);
            p.m_Voltage_Cycle = cycles;
            p.m_dVoltage_Cycle = cycles / cycle;
        }

        /// <summary>
        /// Each wave's correction: its running total of phase cycles less its NM cycle, in µs
        /// (ConvertWaveCycle2NMCycle takes it off again). fromDouble uses the unscaled m_dCycle.
        /// </summary>
        public void UpdateNMCorrect(float cycle, bool fromDouble)
        {
            double time = 0;
            for (int k = 0; k < m_Wave2Correction.Length && k + 1 < NewWaveNMDatas.Count; k++)
            {
                for (int j = 0; j < 8; j++)
                    time += fromDouble ? NewWaveDatas[k * 8 + j].m_dVoltage_Cycle : NewWaveDatas[k * 8 + j].m_Voltage_Cycle / (double)cycle;
                NewWaveNMItem nm = NewWaveNMDatas[k + 1];
                m_Wave2Correction[k] = time - (fromDouble ? nm.m_dCycle : nm.m_Cycle / (double)cycle);
            }
        }

        #region CSV files: rows of a name and one column per phase or NM entry
        public void SaveWaveDataToCsvFile(List<List<string>> rows, string path)
        {
            List<string> lines = new List<string>();
            foreach (List<string> row in rows)
                if (row.Count > 0)
                    lines.Add(string.Join(",", row));
            File.WriteAllLines(path, lines);
        }

        public void SaveNMDataToCsvFile(List<List<string>> rows, string path)
        {
            SaveWaveDataToCsvFile(rows, path);
        }

        private static Dictionary<string, string[]> ReadCsv(string path)
        {
            Dictionary<string, string[]> rows = new Dictionary<string, string[]>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] cells = line.Split(',');
                rows[cells[0]] = cells;
            }
            return rows;
        }

        /// <summary>Volts; the first phase starts at the standard voltage (100 %).</summary>
        public void ParseWaveDataFromLocalFile_Analog(string hb, string path)
        {
            Dictionary<string, string[]> rows = ReadCsv(path);
            string[] start = rows["StartV"], end = rows["EndV"], cycles = rows["Cycle"];
            double standardVoltage = double.Parse(start[1]);
            NewWaveDatas[0].m_StandardVoltage = standardVoltage;
            for (int k = 0; k < NewWaveDatas.Count && k + 1 < start.Length; k++)
            {
                double scale = standardVoltage > 0 ? 100.0 / standardVoltage : 0;
                SetPhase(NewWaveDatas[k], double.Parse(start[k + 1]) * scale, double.Parse(end[k + 1]) * scale, ushort.Parse(cycles[k + 1]), m_CycleValue);
            }
        }

        /// <summary>Digital values; the standard voltage stays the editor's.</summary>
        public void ParseWaveDataFromLocalFile(string hb, string path)
        {
            Dictionary<string, string[]> rows = ReadCsv(path);
            string[] start = rows["StartV"], end = rows["EndV"], cycles = rows["Cycle"];
            for (int k = 0; k < NewWaveDatas.Count && k + 1 < start.Length; k++)
                SetPhase(NewWaveDatas[k], int.Parse(start[k + 1]) * 100.0 / FullScale, int.Parse(end[k + 1]) * 100.0 / FullScale, ushort.Parse(cycles[k + 1]), m_CycleValue);
        }

        /// <summary>Rows NM0 to NM3 and Cycle; NM bits 4 to 7 are not in the file and stay.</summary>
        public void ParseNMDataFromLocalFile(string path)
        {
            Dictionary<string, string[]> rows = ReadCsv(path);
            for (int i = 0; i < NewWaveNMDatas.Count && i + 1 < rows["Cycle"].Length; i++)
            {
                for (int b = 0; b < 4; b++)
                    NewWaveNMDatas[i].m_NM[b] = rows["NM" + b][i + 1];
                NewWaveNMDatas[i].m_Cycle = int.Parse(rows["Cycle"][i + 1]);
                NewWaveNMDatas[i].m_dCycle = NewWaveNMDatas[i].m_Cycle / m_CycleValue;
            }
        }
        #endregion
    }

    /// <summary>One phase: times in µs (m_dVoltage_Cycle) and in cycles, voltages as percentages of the standard voltage (entry 0 only), volts and digital values.</summary>
    internal class NewWaveDataItem
    {
        public double m_StandardVoltage;
        public double m_VoltageStart_Percentage;
        public double m_VoltageEnd_Percentage;
        public double m_dVoltage_Cycle;
        public int m_VoltageStart;
        public int m_VoltageEnd;
        public float m_AnalogStart;
        public float m_AnalogEnd;
        public ushort m_Voltage_Cycle;
    }

    /// <summary>One NM entry: 8 flags ("00" on, "01" off) and a running total in µs and in cycles.</summary>
    internal class NewWaveNMItem
    {
        public string[] m_NM = new string[8];
        public double m_dCycle;
        public int m_Cycle;
    }

    /// <summary>A phase's end point: D µs from the wave's start, V volts.</summary>
    internal class WaveDataSnip
    {
        public VDData End;
    }

    /// <summary>A wave to send with the amplitudes that go after it, in order.</summary>
    internal class WaveDataEx
    {
        private readonly List<IAmplitude> m_Amplitudes = new List<IAmplitude>();

        public WaveDataEx(WaveData wave)
        {
            Wave = wave;
        }

        public WaveData Wave { get; private set; }

        public IEnumerable<IAmplitude> Amplitudes
        {
            get { return m_Amplitudes; }
        }

        public void AddAmplitude(IAmplitude amplitude)
        {
            m_Amplitudes.Add(amplitude);
        }
    }

    /// <summary>The head parameter set the wave is for: the dispatch type, then the set as an int.</summary>
    internal class AmplitudeHeadParameter : IAmplitude
    {
        private readonly int m_Head;

        public AmplitudeHeadParameter(int head)
        {
            m_Head = head;
        }

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[5];
            bytes[0] = (byte)AmplitudeDispatchType.HeadParameter;
            BitConverter.GetBytes(m_Head).CopyTo(bytes, 1);
            return bytes;
        }
    }

    /// <summary>
    /// Each phase's voltage change: the dispatch type, the phase count, then per phase a VVData
    /// (new and old end voltage, floats).
    /// </summary>
    internal class AmplitudeVoltageChange : IAmplitude
    {
        private readonly List<WaveDataSnip> m_Old;
        private readonly List<WaveDataSnip> m_New;

        public AmplitudeVoltageChange(List<WaveDataSnip> oldSnips, List<WaveDataSnip> newSnips)
        {
            m_Old = oldSnips;
            m_New = newSnips;
        }

        public byte[] GetBytes()
        {
            int count = Math.Min(m_Old.Count, m_New.Count);
            List<byte> bytes = new List<byte> { (byte)AmplitudeDispatchType.Voltage, (byte)count };
            for (int i = 0; i < count; i++)
            {
                VVData v = new VVData { NewV = m_New[i].End.V, OldV = m_Old[i].End.V };
                bytes.AddRange(BitConverter.GetBytes(v.NewV));
                bytes.AddRange(BitConverter.GetBytes(v.OldV));
            }
            return bytes.ToArray();
        }
    }

    /// <summary>The wave files in the folder of an import (and of a save after it).</summary>
    internal static class CommonInfo
    {
        public static string newWaveFileName = "NewWave.csv";
        public static string newNMFileName = "NewNM.csv";
        public static string newWaveAnalogFileName = "NewWaveAnalog.csv";
        public static string oldWaveFileName = "Wave.csv";
        public static string oldNMFileName = "NM.csv";
    }
}
