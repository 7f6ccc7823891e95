/*
 * Reads and writes waveform files stored as Base64 text of one VID byte followed by a binary
 * image. It handles one generic JetConditionFile layout and six Epson model layouts: L1440, S2840
 * and S1600, each with a New variant that adds a changed-curve table. Each loader decodes the
 * text, drops the VID byte and walks the image in a fixed order, using counts from earlier headers
 * to size later lists. Each model overload of GetBytesFromWaveFormInfo writes the same objects
 * back in that same order. The WriteToFile overloads either write the binary image as is, or
 * prepend a VID and Base64-encode it, which is the form GetVid and the loaders read. GetWfHead
 * parses only the container header; IsWelbevioWf and the generic load and write paths use it to
 * decide whether the wave data sits behind that header or at offset zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace WELBEVIO
{
    /// <summary>
    /// Holds no state: every method works only from a file name or a passed object, so calls share
    /// nothing except the file on disk.
    /// </summary>
    internal static class WaveformFileHelper
    {
        /// <summary>
        /// get wave VID from file
        /// </summary>
        /// <param name="filename">filename</param>
        internal static byte GetVid(string filename)
        {
            // The VID is the first byte of the Base64-decoded content. The loaders strip this same
            // byte, and the WriteToFile overloads that take a VID prepend it.
            try
            {
                byte result = 0;
                // The whole file is read as text, so the VID byte is not readable from raw binary
                // here; the content must be Base64.
                string fileContent = File.ReadAllText(filename);
                
                // Empty text decodes to an empty array, which leaves result at 0. Text that is not
                // valid Base64 makes Convert.FromBase64String throw a FormatException, which the
                // catch below passes on.
                byte[] wfBuf = Convert.FromBase64String(fileContent);
                if (wfBuf.Length > 0)
                {
                    result = wfBuf[0];
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or bad Base64, is printed to the console and
                // then rethrown with its stack trace kept, so callers still receive the exception.
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Load from .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static JetConditionFile LoadFromWaveformFile(string filename)
        {
            // The text is Base64-decoded, and removing index 0 drops the VID byte, so every
            // address used below counts from the byte after it. An empty decoded buffer makes
            // RemoveAt throw ArgumentOutOfRangeException.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            // The decoded image is parsed from memory; the file on disk is not held open while
            // parsing.
            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                // When the file is not recognised as a container, this freshly built object is the
                // one returned, with only the wave data attached to it at the end.
                JetConditionFile wfHead = new JetConditionFile();
                
                long offset = 0;
                // IsWelbevioWf and GetWfHead each read and decode the file again on their own.
                // Their answer decides whether the wave data follows a container header or starts
                // at byte 0 of the image.
                if (IsWelbevioWf(filename))
                {
                    wfHead = GetWfHead(filename);

                    // The data starts after HdSize bytes of header, then the JcSectionHead, then
                    // the WaveDataWelbevioHead. All TabStart addresses below are relative to that
                    // point, so offset is added to each one.
                    offset = wfHead.HeadInfo.HeadInfo.HdSize + Marshal.SizeOf(typeof(JcSectionHead)) +
                             Marshal.SizeOf(typeof(WaveDataWelbevioHead));
                }
                else
                {
                    offset = 0;
                }

                // Positions the reader on the WaveSaveInfo record. For a file without a container,
                // this is the first byte after the VID.
                br.BaseStream.Seek(offset, SeekOrigin.Begin);

                // WaveSaveInfo drives every later read. It supplies the table addresses
                // (TabStart), the per-wave presence flags (WaveFlag), the segment counts
                // (WaveLen), ResNum and waveCmdFlg.
                WaveSaveInfo ws = br.ReadMarshal<WaveSaveInfo>();


                // The list gets one entry per present wave, in ascending wave index, so its
                // positions do not line up with WaveType values once any wave is absent.
                List<Waveform> waveforms = new List<Waveform>();
                // TabStart[0] marks where the segments of all present waves are stored back to
                // back, in ascending wave order. The offset is added because TabStart counts from
                // the start of the wave data.
                int startAddr = (int)(ws.TabStart[0] + offset);
                br.BaseStream.Seek(startAddr, SeekOrigin.Begin);
                // Only waves whose flag is exactly 1 are read; any other flag value counts as
                // absent and takes no bytes. The loop index n also becomes the wave's WaveType.
                for (int n = 0; n < ws.WaveFlag.Length; n++)
                {
                    if (ws.WaveFlag[n] == 1)
                    {
                        List<WaveSegment> allSegments = new List<WaveSegment>();
                        // WaveLen[n] counts segments, not bytes; each segment takes
                        // Marshal.SizeOf(WaveSegment) bytes. A count of 0 still produces a
                        // waveform, with an empty segment list.
                        for (int j = 0; j < ws.WaveLen[n]; j++)
                        {
                            int segLen = Marshal.SizeOf(typeof(WaveSegment));
                            byte[] buf = new byte[segLen];
                            // At the end of the stream br.Read can return fewer bytes than asked.
                            // The rest of buf then stays zero, and the segment is built from those
                            // zeros.
                            br.Read(buf, 0, segLen);
                            WaveSegment seg = GetBytesOrObject.GetObject<WaveSegment>(buf, buf.Length);
                            allSegments.Add(seg);

                            // startAddr is advanced by the record size and the stream is sought to
                            // it. The next record's position therefore depends on the record size,
                            // not on how many bytes Read returned.
                            startAddr += segLen;
                            br.BaseStream.Seek(startAddr, SeekOrigin.Begin);
                        }
                        Waveform waveform = new Waveform
                            {
                                Type = (WaveType) n,
                                WaveSegments = allSegments
                            };
                        waveforms.Add(waveform);
                    }
                }

                // Control signals start at TabStart[4]. This list also gets one entry per present
                // wave, in the same order as waveforms, so index i in each list refers to the same
                // wave.
                startAddr = (int)(ws.TabStart[4] + offset);
                br.BaseStream.Seek(startAddr, SeekOrigin.Begin);

                List<EpsonCtrlSignal> epsonCtrlSignals = new List<EpsonCtrlSignal>();
                for (int n = 0; n < ws.WaveFlag.Length; n++)
                {
                    if (ws.WaveFlag[n] == 1)
                    {
                        // Waves 0 to 4 store no control signal in the file. A default
                        // EpsonCtrlSignal is added as a placeholder and nothing is read, so the
                        // position does not move. WriteToFile relies on these placeholders coming
                        // first.
                        if (n < 5)
                        {
                            epsonCtrlSignals.Add(new EpsonCtrlSignal());
                            continue;
                        }

                        // Only waves from index 5 up consume bytes here. Example: with flags set
                        // for waves 1, 5 and 6, the list holds one placeholder, then two records
                        // read at TabStart[4] and at TabStart[4] plus one record size.
                        int segLen = Marshal.SizeOf(typeof(EpsonCtrlSignal));
                        byte[] buf = new byte[segLen];
                        br.Read(buf, 0, segLen);
                        EpsonCtrlSignal sig = GetBytesOrObject.GetObject<EpsonCtrlSignal>(buf, buf.Length);
                        epsonCtrlSignals.Add(sig);


                        startAddr += segLen;
                        br.BaseStream.Seek(startAddr, SeekOrigin.Begin);
                    }
                }

                // Timing tables start at TabStart[5]. Each present wave gets a list of ResNum
                // ushort values.
                startAddr = (int)(ws.TabStart[5] + offset);
                br.BaseStream.Seek(startAddr, SeekOrigin.Begin);

                List<List<ushort>> totalTimes = new List<List<ushort>>();
                for (int n = 0; n < ws.WaveFlag.Length; n++)
                {
                    if (ws.WaveFlag[n] == 1)
                    {
                        // As with the control signals, waves 0 to 4 read nothing. They get ResNum
                        // zeros, so every timing list has the same length.
                        if (n < 5)
                        {
                            List<ushort> oneWaveTimes = new List<ushort>();
                            for (int j = 0; j < ws.ResNum; j++)
                            {
                                oneWaveTimes.Add(0);
                            }
                            totalTimes.Add(oneWaveTimes);
                            continue;
                        }

                        List<ushort> takeTimes = new List<ushort>();
                        for (int j = 0; j < ws.ResNum; j++)
                        {
                            // Each value takes two bytes and is decoded through GetBytesOrObject,
                            // like the other records in this method.
                            int segLen = Marshal.SizeOf(typeof(ushort));
                            byte[] buf = new byte[segLen];
                            br.Read(buf, 0, segLen);
                            takeTimes.Add(GetBytesOrObject.GetObject<ushort>(buf, buf.Length));

                            startAddr += segLen;
                            br.BaseStream.Seek(startAddr, SeekOrigin.Begin);
                        }
                        totalTimes.Add(takeTimes);
                    }
                }

                List<List<EpsonCtrlCmd>> epsonCtrlCmds = new List<List<EpsonCtrlCmd>>();
                // Commands exist only when waveCmdFlg is exactly 1. Otherwise the list stays empty
                // and TabStart[6] is not used.
                if (ws.waveCmdFlg == 1)
                {
                    startAddr = (int)(ws.TabStart[6] + offset);
                    br.BaseStream.Seek(startAddr, SeekOrigin.Begin);

                    // The command table has a fixed shape: 2 groups of 6 records, 12 in all. No
                    // count for it is stored in the file.
                    for (int i = 0; i < 2; i++)
                    {
                        List<EpsonCtrlCmd> commands = new List<EpsonCtrlCmd>();

                        for (int j = 0; j < 6; j++)
                        {
                            int segLen = Marshal.SizeOf(typeof(EpsonCtrlCmd));
                            byte[] buf = new byte[segLen];
                            br.Read(buf, 0, segLen);
                            commands.Add(GetBytesOrObject.GetObject<EpsonCtrlCmd>(buf, buf.Length));

                            startAddr += segLen;
                            br.BaseStream.Seek(startAddr, SeekOrigin.Begin);
                        }

                        epsonCtrlCmds.Add(commands);
                    }
                }

                // The parsed WaveSaveInfo is kept as Head, so WriteToFile can reuse its flags and
                // table addresses when laying the data out again.
                WaveData wd = new WaveData
                    {
                        Head = ws,
                        Waveforms = waveforms,
                        EpsonCtrlSignals = epsonCtrlSignals,
                        TotalTimes = totalTimes,
                        EpsonCtrlCmds = epsonCtrlCmds
                    };
                // The data is attached under SectionInfo.Data.Data, the same path WriteToFile
                // reads it from.
                wfHead.SectionInfo.Data.Data = wd;
                return wfHead;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonL1440)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonL1440 LoadFromWaveformFileEpsonL1440(string filename)
        {
            // Same decoding as the other loaders: Base64 text to bytes, then the first byte (the
            // VID) is dropped. Ptr and HdSize below count from the byte after it.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                // WfHeadInfo opens the image. Its HdSize gives the offset of the section that
                // follows the header area.
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                // Entries are read back to back until one whose Type is JCIF_END; that entry is
                // kept as the last one in the list. The loop has no other stop condition.
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    // Entries of type 0 get no text. FileInfoContents can therefore be shorter
                    // than FileInfos, and the two lists do not match by index.
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    // Each text is read at its own Ptr, so the order of the texts in the file does
                    // not matter here. Len bytes are decoded as ASCII, and any zero byte that Len
                    // counts stays in the string.
                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                // The seek to HdSize skips any padding after the texts. The section header and the
                // jet data header then follow directly.
                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                WfJetDataHead wfJetDataHead = br.ReadMarshal<WfJetDataHead>();

                List<WfData> wfDatas = new List<WfData>();
                // waveNum wave records follow. Each is a WaveHead followed by segments whose
                // counts come from that head's SegNum array.
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHead waveHead = br.ReadMarshal<WaveHead>();
                    List<List<AuxWaveSeg>> auxWaveSegsList = new List<List<AuxWaveSeg>>();
                    // SegNum[0] to SegNum[5] count six auxiliary segment groups, read in that
                    // order; SegNum[6] counts the main WaveSeg list read after them. Example:
                    // SegNum {2,0,1,0,0,0,4} reads 2 and then 1 auxiliary segments, followed by 4
                    // wave segments.
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    // Empty auxiliary groups are still kept as empty lists, so AuxWaveSegsList
                    // always has six entries.
                    WfData wfData = new WfData
                        {
                            WaveHead = waveHead, 
                            AuxWaveSegsList = auxWaveSegsList, 
                            WaveSegs = waveSegs
                        };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                // CtrlSigNum holds one byte-sized count per signal group. ctrlSigsList gets one
                // list per array element, even when the count is zero, and no group can exceed 255
                // signals.
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        // Each signal is a head followed directly by CtlSigSegNum timing records.
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                            {
                                CtlSigHead = ctrlSigHead, 
                                SigTimings = sigTimings
                            };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                // PrtCmdNum 32-bit values follow the signals and are read in BinaryReader's
                // little-endian order.
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // Everything left, up to the end of the image, is kept byte for byte in Res, so
                // the serializer can restore the tail unchanged.
                while (br.BaseStream.Position < br.BaseStream.Length)
                {
                    res.Add(br.ReadByte());
                }

                // The section data bundles the parsed lists; the header parts go on the outer
                // object below.
                SectionDataEpsonL1440 sectionData = new SectionDataEpsonL1440
                    {
                        WfJetDataHead = wfJetDataHead,
                        WfDatas = wfDatas,
                        CtrlSigsList = ctrlSigsList,
                        PrtCmdList = ctrlCmdList,
                        Res = res
                    };

                WaveformFileEpsonL1440 waveformFileEpsonL1440 = new WaveformFileEpsonL1440
                    {
                        HeadInfo = headInfo,
                        FileInfos = fileInfos,
                        FileInfoContents = fileInfoContents,
                        SectionHead = sectionHead,
                        SectionData = sectionData
                    };

                return waveformFileEpsonL1440;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonL1440New)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonL1440New LoadFromWaveformFileEpsonL1440New(string filename)
        {
            // Reads the same layout as the L1440 loader up to the print commands, then a
            // changed-curve table. WfJetDataHeadNew supplies the table's address and curve count
            // alongside the usual counts.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                // Same JCIF_END-terminated entry list as in the L1440 loader.
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    // Type 0 entries are skipped, so the texts list can be shorter than the
                    // entries list.
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                // Section data begins at HdSize; WfCurveTableAddrS below is counted from this
                // point.
                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                WfJetDataHeadNew wfJetDataHead = br.ReadMarshal<WfJetDataHeadNew>();

                List<WfData> wfDatas = new List<WfData>();
                // Wave records are read exactly as for L1440. Their SegNum[6] counts are reused
                // later to size each curve block's segment list.
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHead waveHead = br.ReadMarshal<WaveHead>();
                    List<List<AuxWaveSeg>> auxWaveSegsList = new List<List<AuxWaveSeg>>();
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    WfData wfData = new WfData
                    {
                        WaveHead = waveHead,
                        AuxWaveSegsList = auxWaveSegsList,
                        WaveSegs = waveSegs
                    };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                // One signal group per CtrlSigNum byte. The curve table below looks up the
                // Printhead_Primary_Section_Timing group in this list by index.
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                        {
                            CtlSigHead = ctrlSigHead,
                            SigTimings = sigTimings
                        };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // Res holds only the bytes between the print commands and the curve table, which
                // starts at HdSize + WfCurveTableAddrS. Example: HdSize 256 and WfCurveTableAddrS
                // 3000 stop Res at position 3256. If the reader is already at or past that point,
                // Res stays empty and reading continues from the current position.
                while (br.BaseStream.Position < headInfo.HdSize + wfJetDataHead.WfCurveTableAddrS)
                {
                    res.Add(br.ReadByte());
                }

                List<WfChgdCurve> wfChgdCurveList = new List<WfChgdCurve>();
                // wfCurveNum curves follow. Each holds one data block per wave, so the table's
                // size depends on waveNum and on every wave's SegNum[6].
                for (int i = 0; i < wfJetDataHead.wfCurveNum; i++)
                {
                    WfChgdCurveHead wfChgdCurveHead = br.ReadMarshal<WfChgdCurveHead>();

                    List<WfChgdData> chgdData = new List<WfChgdData>();

                    for (int m = 0; m < wfJetDataHead.waveNum; m++)
                    {
                        // The block for wave m in a curve is a data head, then as many WaveSeg
                        // records as wave m has in its main list, then a control signal head.
                        WfChgdDataHead wfChgdDataHead = br.ReadMarshal<WfChgdDataHead>();

                        List<WaveSeg> waveSegs = new List<WaveSeg>();
                        // wfDatas[m] exists because m runs below the same waveNum that sized
                        // wfDatas.
                        for (int j = 0; j < wfDatas[m].WaveHead.SegNum[6]; j++)
                        {
                            var waveSeg = br.ReadMarshal<WaveSeg>();
                            waveSegs.Add(waveSeg);
                        }

                        int index = -1;
                        CtrlSigHead newSigHead = new CtrlSigHead();
                        List<SigTiming> sigTimings = new List<SigTiming>();

                        // Only waves 0 and 1 look up a matching signal in the
                        // Printhead_Primary_Section_Timing group: SigId 3 for wave 0 and SigId 4
                        // for wave 1. For every other wave, index stays -1.
                        switch (m)
                        {
                            case 0:
                                // The enum value is used as a list index, so CtrlSigNum must have
                                // produced at least that many groups; otherwise the indexer throws
                                // ArgumentOutOfRangeException.
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 3);
                                break;
                            case 1:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 4);
                                break;
                        }

                        // The signal head is read for every wave, whether or not a match was
                        // found.
                        newSigHead = br.ReadMarshal<CtrlSigHead>();
                        // Timing records are read only when the matching signal exists in the main
                        // signal list. Otherwise none are consumed and SigTime stays empty, so the
                        // next data head is read right after this signal head.
                        if (index >= 0)
                        {
                            for (int n = 0; n < newSigHead.CtlSigSegNum; n++)
                            {
                                SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                                sigTimings.Add(sigTiming);
                            }
                        }

                        // SigHead is kept even when no timings were read, and the serializer
                        // always writes it back.
                        WfChgdData curveData = new WfChgdData
                            {
                                WfChgdDataHead = wfChgdDataHead, 
                                WaveSegs = waveSegs, 
                                SigHead = newSigHead, 
                                SigTime = sigTimings
                            };

                        chgdData.Add(curveData);
                    }

                    WfChgdCurve actCurveData = new WfChgdCurve
                        {
                            WfChgdCurveHead = wfChgdCurveHead,
                            ChgdData = chgdData
                        };

                    wfChgdCurveList.Add(actCurveData);
                }

                SectionDataEpsonL1440New sectionData = new SectionDataEpsonL1440New
                    {
                        WfJetDataHead = wfJetDataHead,
                        WfDatas = wfDatas,
                        CtrlSigsList = ctrlSigsList,
                        PrtCmdList = ctrlCmdList,
                        Res = res,
                        WfChgdCurveList = wfChgdCurveList
                    };

                WaveformFileEpsonL1440New waveformFileEpsonL1440 = new WaveformFileEpsonL1440New
                {
                    HeadInfo = headInfo,
                    FileInfos = fileInfos,
                    FileInfoContents = fileInfoContents,
                    SectionHead = sectionHead,
                    SectionData = sectionData
                };

                return waveformFileEpsonL1440;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonS2840)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonS2840 LoadFromWaveformFileEpsonS2840(string filename)
        {
            // Reads the S2840 layout. The container and signal parts are the same as for L1440,
            // but wave heads are WaveHeadS2840, whose SegNum array also counts a second set of
            // auxiliary groups.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                // WfJetDataHeadS2840 supplies waveNum, CtrlSigNum and PrtCmdNum for this model.
                WfJetDataHeadS2840 wfJetDataHead = br.ReadMarshal<WfJetDataHeadS2840>();

                List<WfDataS2840> wfDatas = new List<WfDataS2840>();
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHeadS2840 waveHead = br.ReadMarshal<WaveHeadS2840>();
                    List<List<AuxWaveSeg>> auxWaveSegsList1 = new List<List<AuxWaveSeg>>();
                    // SegNum[0] to SegNum[5] give the first six auxiliary groups.
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList1.Add(auxWaveSegs);
                    }
                    List<List<AuxWaveSeg>> auxWaveSegsList2 = new List<List<AuxWaveSeg>>();
                    // SegNum[7] to the array's end give the second auxiliary groups. They are
                    // stored before the main segments even though SegNum[6], which counts those,
                    // comes earlier in the array. The file order is therefore groups 0 to 5, then
                    // groups 7 and up, then the main segments.
                    for (int j = 7; j < waveHead.SegNum.Length; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList2.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    // The main segment list is read last, sized by SegNum[6].
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    WfDataS2840 wfData = new WfDataS2840
                    {
                        WaveHead = waveHead,
                        AuxWaveSegsList1 = auxWaveSegsList1,
                        AuxWaveSegsList2 = auxWaveSegsList2,
                        WaveSegs = waveSegs
                    };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                // Signal groups, commands and Res follow in the same way as for L1440.
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                        {
                            CtlSigHead = ctrlSigHead,
                            SigTimings = sigTimings
                        };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // Every remaining byte to the end of the image goes into Res.
                while (br.BaseStream.Position < br.BaseStream.Length)
                {
                    res.Add(br.ReadByte());
                }

                SectionDataEpsonS2840 sectionData = new SectionDataEpsonS2840
                {
                    WfJetDataHead = wfJetDataHead,
                    WfDatas = wfDatas,
                    CtrlSigsList = ctrlSigsList,
                    PrtCmdList = ctrlCmdList,
                    Res = res
                };

                WaveformFileEpsonS2840 waveformFileEpsonS2840 = new WaveformFileEpsonS2840
                {
                    HeadInfo = headInfo,
                    FileInfos = fileInfos,
                    FileInfoContents = fileInfoContents,
                    SectionHead = sectionHead,
                    SectionData = sectionData
                };

                return waveformFileEpsonS2840;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonS2840New)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonS2840New LoadFromWaveformFileEpsonS2840New(string filename)
        {
            // Combines the S2840 wave layout with the changed-curve table read by the L1440New
            // loader.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                // WfJetDataHeadS2840New adds the curve table address and curve count to the counts
                // used for S2840.
                WfJetDataHeadS2840New wfJetDataHead = br.ReadMarshal<WfJetDataHeadS2840New>();

                List<WfDataS2840> wfDatas = new List<WfDataS2840>();
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHeadS2840 waveHead = br.ReadMarshal<WaveHeadS2840>();
                    List<List<AuxWaveSeg>> auxWaveSegsList1 = new List<List<AuxWaveSeg>>();
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList1.Add(auxWaveSegs);
                    }
                    List<List<AuxWaveSeg>> auxWaveSegsList2 = new List<List<AuxWaveSeg>>();
                    // Second auxiliary groups from SegNum[7] on, stored before the main segments.
                    for (int j = 7; j < waveHead.SegNum.Length; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList2.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    WfDataS2840 wfData = new WfDataS2840
                    {
                        WaveHead = waveHead,
                        AuxWaveSegsList1 = auxWaveSegsList1,
                        AuxWaveSegsList2 = auxWaveSegsList2,
                        WaveSegs = waveSegs
                    };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                        {
                            CtlSigHead = ctrlSigHead,
                            SigTimings = sigTimings
                        };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // Res stops at the curve table start, HdSize + WfCurveTableAddrS.
                while (br.BaseStream.Position < headInfo.HdSize + wfJetDataHead.WfCurveTableAddrS)
                {
                    res.Add(br.ReadByte());
                }

                List<WfChgdCurve> wfChgdCurveList = new List<WfChgdCurve>();
                for (int i = 0; i < wfJetDataHead.wfCurveNum; i++)
                {
                    WfChgdCurveHead wfChgdCurveHead = br.ReadMarshal<WfChgdCurveHead>();

                    List<WfChgdData> chgdData = new List<WfChgdData>();

                    // Each curve has one block per wave. Each block's segment count comes from
                    // that wave's SegNum[6], read earlier.
                    for (int m = 0; m < wfJetDataHead.waveNum; m++)
                    {
                        WfChgdDataHead wfChgdDataHead = br.ReadMarshal<WfChgdDataHead>();

                        List<WaveSeg> waveSegs = new List<WaveSeg>();
                        for (int j = 0; j < wfDatas[m].WaveHead.SegNum[6]; j++)
                        {
                            var waveSeg = br.ReadMarshal<WaveSeg>();
                            waveSegs.Add(waveSeg);
                        }

                        int index = -1;
                        CtrlSigHead newSigHead = new CtrlSigHead();
                        List<SigTiming> sigTimings = new List<SigTiming>();

                        // Waves 0 and 2 look for SigId 3, and waves 1 and 3 for SigId 4. Waves
                        // from 4 up get index -1 and read no timings. Example: with waveNum 4 and
                        // both signals present, every curve reads timings for all four waves.
                        switch (m)
                        {
                            case 0:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 3);
                                break;
                            case 1:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 4);
                                break;
                            case 2:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 3);
                                break;
                            case 3:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 4);
                                break;
                        }

                        newSigHead = br.ReadMarshal<CtrlSigHead>();
                        // When the group has no signal with the wanted SigId, the timings after
                        // this head are not read, so the stream is expected to hold none there.
                        if (index >= 0)
                        {
                            for (int n = 0; n < newSigHead.CtlSigSegNum; n++)
                            {
                                SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                                sigTimings.Add(sigTiming);
                            }
                        }

                        WfChgdData curveData = new WfChgdData
                        {
                            WfChgdDataHead = wfChgdDataHead,
                            WaveSegs = waveSegs,
                            SigHead = newSigHead,
                            SigTime = sigTimings
                        };

                        chgdData.Add(curveData);
                    }

                    WfChgdCurve actCurveData = new WfChgdCurve
                        {
                            WfChgdCurveHead = wfChgdCurveHead,
                            ChgdData = chgdData
                        };

                    wfChgdCurveList.Add(actCurveData);
                }

                SectionDataEpsonS2840New sectionData = new SectionDataEpsonS2840New
                {
                    WfJetDataHead = wfJetDataHead,
                    WfDatas = wfDatas,
                    CtrlSigsList = ctrlSigsList,
                    PrtCmdList = ctrlCmdList,
                    Res = res,
                    WfChgdCurveList = wfChgdCurveList
                };

                WaveformFileEpsonS2840New waveformFileEpsonS2840 = new WaveformFileEpsonS2840New
                {
                    HeadInfo = headInfo,
                    FileInfos = fileInfos,
                    FileInfoContents = fileInfoContents,
                    SectionHead = sectionHead,
                    SectionData = sectionData
                };

                return waveformFileEpsonS2840;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonS1600)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonS1600 LoadFromWaveformFileEpsonS1600(string filename)
        {
            // Same layout and read order as the S2840 loader. Only the jet data head type,
            // WfJetDataHeadS1600, differs; the wave data reuses the S2840 types.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                // WfJetDataHeadS1600 supplies the wave, signal and command counts for this model.
                WfJetDataHeadS1600 wfJetDataHead = br.ReadMarshal<WfJetDataHeadS1600>();

                List<WfDataS2840> wfDatas = new List<WfDataS2840>();
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHeadS2840 waveHead = br.ReadMarshal<WaveHeadS2840>();
                    List<List<AuxWaveSeg>> auxWaveSegsList1 = new List<List<AuxWaveSeg>>();
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList1.Add(auxWaveSegs);
                    }
                    List<List<AuxWaveSeg>> auxWaveSegsList2 = new List<List<AuxWaveSeg>>();
                    // Second auxiliary groups from SegNum[7] on, stored before the main segments.
                    for (int j = 7; j < waveHead.SegNum.Length; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList2.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    WfDataS2840 wfData = new WfDataS2840
                    {
                        WaveHead = waveHead,
                        AuxWaveSegsList1 = auxWaveSegsList1,
                        AuxWaveSegsList2 = auxWaveSegsList2,
                        WaveSegs = waveSegs
                    };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                        {
                            CtlSigHead = ctrlSigHead,
                            SigTimings = sigTimings
                        };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // Res keeps the rest of the image, to its end.
                while (br.BaseStream.Position < br.BaseStream.Length)
                {
                    res.Add(br.ReadByte());
                }

                SectionDataEpsonS1600 sectionData = new SectionDataEpsonS1600
                {
                    WfJetDataHead = wfJetDataHead,
                    WfDatas = wfDatas,
                    CtrlSigsList = ctrlSigsList,
                    PrtCmdList = ctrlCmdList,
                    Res = res
                };

                WaveformFileEpsonS1600 waveformFileEpsonS1600 = new WaveformFileEpsonS1600
                {
                    HeadInfo = headInfo,
                    FileInfos = fileInfos,
                    FileInfoContents = fileInfoContents,
                    SectionHead = sectionHead,
                    SectionData = sectionData
                };

                return waveformFileEpsonS1600;
            }
        }

        /// <summary>
        /// Load from .wf file (EpsonS1600New)
        /// </summary>
        /// <param name="filename">filename with path</param>
        internal static WaveformFileEpsonS1600New LoadFromWaveformFileEpsonS1600New(string filename)
        {
            // Same layout and read order as the S2840New loader, with WfJetDataHeadS1600New
            // supplying the counts and the curve table address.
            string fileContent = File.ReadAllText(filename);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);

            using (System.IO.Stream fileStream = new MemoryStream(wfBufs.ToArray()))
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                WfHeadInfo headInfo = br.ReadMarshal<WfHeadInfo>();

                List<WfFileInfo> fileInfos = new List<WfFileInfo>();
                do
                {
                    WfFileInfo info = br.ReadMarshal<WfFileInfo>();
                    fileInfos.Add(info);
                } while (!fileInfos.Last().Type.Equals(JcFileInfoType.JCIF_END));

                List<string> fileInfoContents = new List<string>();
                foreach (WfFileInfo fileInfo in fileInfos)
                {
                    if ((ushort)fileInfo.Type == 0)
                        continue;

                    br.BaseStream.Seek(fileInfo.Ptr, SeekOrigin.Begin);
                    string actBuf = Encoding.ASCII.GetString(br.ReadBytes((int)fileInfo.Len));

                    fileInfoContents.Add(actBuf);
                }

                br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                SectionHead sectionHead = br.ReadMarshal<SectionHead>();

                WfJetDataHeadS1600New wfJetDataHead = br.ReadMarshal<WfJetDataHeadS1600New>();

                List<WfDataS2840> wfDatas = new List<WfDataS2840>();
                for (int i = 0; i < wfJetDataHead.waveNum; i++)
                {
                    WaveHeadS2840 waveHead = br.ReadMarshal<WaveHeadS2840>();
                    List<List<AuxWaveSeg>> auxWaveSegsList1 = new List<List<AuxWaveSeg>>();
                    for (int j = 0; j < 6; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList1.Add(auxWaveSegs);
                    }
                    List<List<AuxWaveSeg>> auxWaveSegsList2 = new List<List<AuxWaveSeg>>();
                    for (int j = 7; j < waveHead.SegNum.Length; j++)
                    {
                        List<AuxWaveSeg> auxWaveSegs = new List<AuxWaveSeg>();
                        for (int m = 0; m < waveHead.SegNum[j]; m++)
                        {
                            AuxWaveSeg auxWaveSeg = br.ReadMarshal<AuxWaveSeg>();
                            auxWaveSegs.Add(auxWaveSeg);
                        }
                        auxWaveSegsList2.Add(auxWaveSegs);
                    }

                    List<WaveSeg> waveSegs = new List<WaveSeg>();
                    for (int j = 0; j < waveHead.SegNum[6]; j++)
                    {
                        var waveSeg = br.ReadMarshal<WaveSeg>();
                        waveSegs.Add(waveSeg);
                    }

                    WfDataS2840 wfData = new WfDataS2840
                    {
                        WaveHead = waveHead,
                        AuxWaveSegsList1 = auxWaveSegsList1,
                        AuxWaveSegsList2 = auxWaveSegsList2,
                        WaveSegs = waveSegs
                    };

                    wfDatas.Add(wfData);
                }

                List<List<CtrlSig>> ctrlSigsList = new List<List<CtrlSig>>();
                foreach (byte ctrlSigNum in wfJetDataHead.CtrlSigNum)
                {
                    List<CtrlSig> signals = new List<CtrlSig>();
                    for (int i = 0; i < ctrlSigNum; i++)
                    {
                        CtrlSigHead ctrlSigHead = br.ReadMarshal<CtrlSigHead>();

                        List<SigTiming> sigTimings = new List<SigTiming>();
                        for (int m = 0; m < ctrlSigHead.CtlSigSegNum; m++)
                        {
                            SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                            sigTimings.Add(sigTiming);
                        }

                        CtrlSig ctrlSig = new CtrlSig
                        {
                            CtlSigHead = ctrlSigHead,
                            SigTimings = sigTimings
                        };

                        signals.Add(ctrlSig);
                    }
                    ctrlSigsList.Add(signals);
                }

                List<uint> ctrlCmdList = new List<uint>();
                for (int i = 0; i < wfJetDataHead.PrtCmdNum; i++)
                {
                    ctrlCmdList.Add(br.ReadUInt32());
                }

                List<byte> res = new List<byte>();
                // The bytes between the print commands and HdSize + WfCurveTableAddrS form Res.
                while (br.BaseStream.Position < headInfo.HdSize + wfJetDataHead.WfCurveTableAddrS)
                {
                    res.Add(br.ReadByte());
                }

                List<WfChgdCurve> wfChgdCurveList = new List<WfChgdCurve>();
                for (int i = 0; i < wfJetDataHead.wfCurveNum; i++)
                {
                    WfChgdCurveHead wfChgdCurveHead = br.ReadMarshal<WfChgdCurveHead>();

                    List<WfChgdData> chgdData = new List<WfChgdData>();

                    // Each curve has one block per wave, sized by that wave's SegNum[6].
                    for (int m = 0; m < wfJetDataHead.waveNum; m++)
                    {
                        WfChgdDataHead wfChgdDataHead = br.ReadMarshal<WfChgdDataHead>();

                        List<WaveSeg> waveSegs = new List<WaveSeg>();
                        for (int j = 0; j < wfDatas[m].WaveHead.SegNum[6]; j++)
                        {
                            var waveSeg = br.ReadMarshal<WaveSeg>();
                            waveSegs.Add(waveSeg);
                        }

                        int index = -1;
                        CtrlSigHead newSigHead = new CtrlSigHead();
                        List<SigTiming> sigTimings = new List<SigTiming>();

                        // Same SigId lookup as for S2840New: 3 for waves 0 and 2, 4 for waves 1
                        // and 3, and none for other waves.
                        switch (m)
                        {
                            case 0:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 3);
                                break;
                            case 1:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 4);
                                break;
                            case 2:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 3);
                                break;
                            case 3:
                                index = ctrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].FindIndex(x => x.CtlSigHead.SigId == 4);
                                break;
                        }

                        newSigHead = br.ReadMarshal<CtrlSigHead>();
                        // Timings follow the signal head only when a matching signal was found.
                        if (index >= 0)
                        {
                            for (int n = 0; n < newSigHead.CtlSigSegNum; n++)
                            {
                                SigTiming sigTiming = br.ReadMarshal<SigTiming>();
                                sigTimings.Add(sigTiming);
                            }
                        }

                        WfChgdData curveData = new WfChgdData
                        {
                            WfChgdDataHead = wfChgdDataHead,
                            WaveSegs = waveSegs,
                            SigHead = newSigHead,
                            SigTime = sigTimings
                        };

                        chgdData.Add(curveData);
                    }

                    WfChgdCurve actCurveData = new WfChgdCurve
                    {
                        WfChgdCurveHead = wfChgdCurveHead,
                        ChgdData = chgdData
                    };

                    wfChgdCurveList.Add(actCurveData);
                }

                SectionDataEpsonS1600New sectionData = new SectionDataEpsonS1600New
                {
                    WfJetDataHead = wfJetDataHead,
                    WfDatas = wfDatas,
                    CtrlSigsList = ctrlSigsList,
                    PrtCmdList = ctrlCmdList,
                    Res = res,
                    WfChgdCurveList = wfChgdCurveList
                };

                WaveformFileEpsonS1600New waveformFileEpsonS1600 = new WaveformFileEpsonS1600New
                {
                    HeadInfo = headInfo,
                    FileInfos = fileInfos,
                    FileInfoContents = fileInfoContents,
                    SectionHead = sectionHead,
                    SectionData = sectionData
                };

                return waveformFileEpsonS1600;
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="jetConditionFile">wf file content</param>
        internal static void WriteToFile(string filename, JetConditionFile jetConditionFile)
        {
            // Writes the wave data in two passes through one stream. First, the payload is laid
            // out at offset using the table addresses in Head. Then it is read back, the header
            // area is rebuilt at the start, and the payload is written again right after the
            // section headers.
            var waveData = jetConditionFile.SectionInfo.Data.Data;

            // FileMode.Create empties any existing file before anything is written.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                long offset = 0;
                // Computes the offset in the same way as LoadFromWaveformFile, from what
                // IsWelbevioWf and GetWfHead read from filename at this point.
                if (IsWelbevioWf(filename))
                {
                    JetConditionFile wfHead = GetWfHead(filename);

                    offset = wfHead.HeadInfo.HeadInfo.HdSize + Marshal.SizeOf(typeof(JcSectionHead)) +
                             Marshal.SizeOf(typeof(WaveDataWelbevioHead));
                }
                else
                {
                    offset = 0;
                }

                // BinaryWriter.Seek takes an int, so the offset is cast. The WaveSaveInfo record
                // goes first, at that offset.
                bw.Seek((int)offset, SeekOrigin.Begin);
                
                WaveSaveInfo ws = waveData.Head;
                bw.Write(GetBytesOrObject.GetBytes(ws));

                // Segments of all waves go back to back from TabStart[0]. Unlike the loader, this
                // code does not check WaveFlag: every waveform in Waveforms is written, in list
                // order.
                int startAddr = (int)(ws.TabStart[0] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);
                foreach (var waveform in waveData.Waveforms)
                {
                    foreach (var segment in waveform.WaveSegments)
                    {
                        bw.Write(GetBytesOrObject.GetBytes(segment));
                    }
                }

                startAddr = (int)(ws.TabStart[4] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);
                // addr counts the present waves with index below 5, which are the placeholder
                // entries the loader put at the front of EpsonCtrlSignals and TotalTimes. Example:
                // flags set for waves 0, 3, 5 and 6 give addr 2, so only signals 2 and 3 are
                // written.
                int addr = 0;
                for (int n = 0; n < ws.WaveFlag.Length; n++)
                {
                    if (ws.WaveFlag[n] == 1 && n < 5)
                    {
                        addr++;
                    }
                }
                // Starting at addr works because the loader added entries in ascending wave order,
                // so every placeholder comes before the real entries.
                for (int n = addr; n < waveData.EpsonCtrlSignals.Count; n++)
                {
                    bw.Write(GetBytesOrObject.GetBytes(waveData.EpsonCtrlSignals[n]));
                }

                startAddr = (int)(ws.TabStart[5] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);
                // Timing lists are skipped by the same addr count. Each remaining list is written
                // as consecutive ushort values from TabStart[5].
                for (int n = addr; n < waveData.TotalTimes.Count; n++)
                {
                    foreach (ushort time in waveData.TotalTimes[n])
                    {
                        bw.Write(GetBytesOrObject.GetBytes(time));
                    }
                }

                // Commands are written only when waveCmdFlg is 1, every group in list order, from
                // TabStart[6].
                if (ws.waveCmdFlg == 1)
                {
                    startAddr = (int)(ws.TabStart[6] + offset);
                    bw.Seek(startAddr, SeekOrigin.Begin);
                    foreach (var commands in waveData.EpsonCtrlCmds)
                    {
                        foreach (var command in commands)
                        {
                            bw.Write(GetBytesOrObject.GetBytes(command));
                        }
                    }
                }

                // The whole stream is read back from the start. At this point the payload runs
                // from offset to the end of the file.
                fs.Seek(0, SeekOrigin.Begin);
                byte[] originBuf = new byte[fs.Length];
                fs.Read(originBuf, 0, (int)fs.Length);

                var waveformBufs = originBuf.ToList();
                // Dropping the first offset bytes leaves originBuf holding just the payload, with
                // positions that match the TabStart addresses.
                waveformBufs.RemoveRange(0, (int)offset);
                originBuf = waveformBufs.ToArray();

                // changePtr becomes the header size: the head info plus two file info heads,
                // rounded up to 16, then a third head, rounded again. Example: a 40-byte head info
                // and 16-byte heads give 72, rounded to 80; adding 16 gives 96, already aligned.
                int changePtr = Marshal.SizeOf(typeof(JetCondHeadInfo)) + Marshal.SizeOf(typeof(JcFileInfoHead)) * 2;
                changePtr = AlignTo16(changePtr);
                changePtr += Marshal.SizeOf(typeof(JcFileInfoHead));
                changePtr = AlignTo16(changePtr);

                // The first text goes at startP, just after the three file info heads. Being a
                // ushort, startP cannot exceed 65535.
                ushort startP = (ushort)changePtr;

                // tempLen adds up every text plus one terminating zero each. Only this total is
                // rounded to 16, not each text.
                int tempLen = 0;
                foreach (JcFileInfo jcFileInfo in jetConditionFile.HeadInfo.JcFileInfos)
                {
                    tempLen += Encoding.ASCII.GetByteCount(jcFileInfo.Contents + '\0');
                }

                // Example: texts of 9 and 20 characters need 10 and 21 bytes, 31 in all, which
                // rounds to 32. With changePtr at 96, the header size becomes 128.
                changePtr += AlignTo16(tempLen);

                bw.Seek(0, SeekOrigin.Begin);
                // Zero-filling the whole header area first supplies the texts' terminating zeros
                // and clears any payload bytes the first pass left at the start.
                for (int i = 0; i < changePtr; i++)
                {
                    bw.Write((byte)0);
                }


                var jcInfo = jetConditionFile.HeadInfo.HeadInfo;
                // HdSize is set to the computed header size, so readers seek past the texts
                // straight to the section header at changePtr.
                jcInfo.HdSize = (uint)changePtr;
                bw.Seek(0, SeekOrigin.Begin);
                bw.WriteMarshal(jcInfo);

                /*******File Info*******/
                for (int i = 0; i < 2; i++)
                {
                    // Only the first two file info entries get a head written, so JcFileInfos must
                    // hold at least two entries or the indexer throws. Ptr is set to startP, and
                    // Len counts the text plus its zero.
                    var actFileInfo = jetConditionFile.HeadInfo.JcFileInfos[i];
                    var jcFileInfoHead = actFileInfo.JcFileInfoHead;
                    jcFileInfoHead.Ptr = startP;
                    jcFileInfoHead.Len =
                        (ushort)Encoding.ASCII.GetByteCount(actFileInfo.Contents + '\0');
                    bw.WriteMarshal(jcFileInfoHead);
                    // startP then moves past this text and its zero, so the second text directly
                    // follows the first. Example: startP 96 and a 9-character text put the next
                    // Ptr at 106.
                    startP += (ushort)Encoding.ASCII.GetByteCount(actFileInfo.Contents + '\0');

                    // The updated head is stored back into the list, so the loop below seeks to
                    // the new Ptr values.
                    actFileInfo.JcFileInfoHead = jcFileInfoHead;
                    jetConditionFile.HeadInfo.JcFileInfos[i] = actFileInfo;
                }

                // Each entry's text is written at its Ptr without a zero byte; the zero comes from
                // the earlier fill. Entries after the first two keep the Ptr they already had.
                foreach (JcFileInfo fileInfo in jetConditionFile.HeadInfo.JcFileInfos)
                {
                    var actFileInfo = fileInfo;
                    bw.Seek((int)actFileInfo.JcFileInfoHead.Ptr, SeekOrigin.Begin);
                    bw.Write(Encoding.ASCII.GetBytes(actFileInfo.Contents));
                }

                // The section starts at changePtr, the HdSize just written.
                bw.Seek(changePtr, SeekOrigin.Begin);
                var sh = jetConditionFile.SectionInfo.HeadInfo;
                // The section size counts the section header, the WELBEVIO data header and the wave
                // data that follows. With a 16-byte and a 32-byte header and 1000 data bytes, for
                // example, it comes to 1048.
                sh.Size = (uint)(Marshal.SizeOf(typeof(JcSectionHead)) + Marshal.SizeOf(typeof(WaveDataWelbevioHead)) +
                                 originBuf.Length);
                jetConditionFile.SectionInfo.HeadInfo = sh;
                // Writes the section header with its new Size, then the WELBEVIO data header, then
                // the payload byte by byte.
                bw.WriteMarshal(jetConditionFile.SectionInfo.HeadInfo);
                bw.WriteMarshal(jetConditionFile.SectionInfo.Data.HeadInfo);

                foreach (var oe in originBuf)
                {
                    bw.Write(oe);
                }
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="jetConditionFile">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, JetConditionFile jetConditionFile, byte vid)
        {
            // Builds the same binary image as the overload without a VID. It then rewrites the
            // file as Base64 text of the VID followed by that image, the form GetVid and the
            // loaders read.
            var waveData = jetConditionFile.SectionInfo.Data.Data;

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                long offset = 0;
                // The offset is chosen exactly as in the overload without a VID.
                if (IsWelbevioWf(filename))
                {
                    JetConditionFile wfHead = GetWfHead(filename);

                    offset = wfHead.HeadInfo.HeadInfo.HdSize + Marshal.SizeOf(typeof(JcSectionHead)) +
                             Marshal.SizeOf(typeof(WaveDataWelbevioHead));
                }
                else
                {
                    offset = 0;
                }

                bw.Seek((int)offset, SeekOrigin.Begin);

                WaveSaveInfo ws = waveData.Head;
                bw.Write(GetBytesOrObject.GetBytes(ws));

                int startAddr = (int)(ws.TabStart[0] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);
                foreach (var waveform in waveData.Waveforms)
                {
                    foreach (var segment in waveform.WaveSegments)
                    {
                        bw.Write(GetBytesOrObject.GetBytes(segment));
                    }
                }

                startAddr = (int)(ws.TabStart[4] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);

                // Skips the placeholder entries for waves 0 to 4, as in the overload without a
                // VID.
                int addr = 0;
                for (int n = 0; n < ws.WaveFlag.Length; n++)
                {
                    if (ws.WaveFlag[n] == 1 && n < 5)
                    {
                        addr++;
                    }
                }
                for (int n = addr; n < waveData.EpsonCtrlSignals.Count; n++)
                {
                    bw.Write(GetBytesOrObject.GetBytes(waveData.EpsonCtrlSignals[n]));
                }

                startAddr = (int)(ws.TabStart[5] + offset);
                bw.Seek(startAddr, SeekOrigin.Begin);
                // Timing lists start at the same addr, so placeholder zero lists are not written.
                for (int n = addr; n < waveData.TotalTimes.Count; n++)
                {
                    foreach (ushort time in waveData.TotalTimes[n])
                    {
                        bw.Write(GetBytesOrObject.GetBytes(time));
                    }
                }

                if (ws.waveCmdFlg == 1)
                {
                    startAddr = (int)(ws.TabStart[6] + offset);
                    bw.Seek(startAddr, SeekOrigin.Begin);
                    foreach (var commands in waveData.EpsonCtrlCmds)
                    {
                        foreach (var command in commands)
                        {
                            bw.Write(GetBytesOrObject.GetBytes(command));
                        }
                    }
                }

                fs.Seek(0, SeekOrigin.Begin);
                byte[] originBuf = new byte[fs.Length];
                fs.Read(originBuf, 0, (int)fs.Length);

                var waveformBufs = originBuf.ToList();
                waveformBufs.RemoveRange(0, (int) offset);
                originBuf = waveformBufs.ToArray();

                // The header size is computed as in the overload without a VID: three file info
                // heads aligned to 16, then the texts' total aligned to 16.
                int changePtr = Marshal.SizeOf(typeof (JetCondHeadInfo)) + Marshal.SizeOf(typeof (JcFileInfoHead))*2;
                changePtr = AlignTo16(changePtr);
                changePtr += Marshal.SizeOf(typeof (JcFileInfoHead));
                changePtr = AlignTo16(changePtr);

                ushort startP = (ushort) changePtr;

                int tempLen = 0;
                foreach (JcFileInfo jcFileInfo in jetConditionFile.HeadInfo.JcFileInfos)
                {
                    tempLen += Encoding.ASCII.GetByteCount(jcFileInfo.Contents + '\0');
                }

                changePtr += AlignTo16(tempLen);

                bw.Seek(0, SeekOrigin.Begin);
                for (int i = 0; i < changePtr; i++)
                {
                    bw.Write((byte) 0);
                }


                var jcInfo = jetConditionFile.HeadInfo.HeadInfo;
                jcInfo.HdSize = (uint)changePtr;
                bw.Seek(0, SeekOrigin.Begin);
                bw.WriteMarshal(jcInfo);

                /*******File Info*******/
                for (int i = 0; i < 2; i++)
                {
                    // Again, only the first two entries get new Ptr and Len values.
                    var actFileInfo = jetConditionFile.HeadInfo.JcFileInfos[i];
                    var jcFileInfoHead = actFileInfo.JcFileInfoHead;
                    jcFileInfoHead.Ptr = startP;
                    jcFileInfoHead.Len =
                        (ushort)Encoding.ASCII.GetByteCount(actFileInfo.Contents + '\0');
                    bw.WriteMarshal(jcFileInfoHead);
                    startP += (ushort)Encoding.ASCII.GetByteCount(actFileInfo.Contents + '\0');

                    actFileInfo.JcFileInfoHead = jcFileInfoHead;
                    jetConditionFile.HeadInfo.JcFileInfos[i] = actFileInfo;
                }

                foreach (JcFileInfo fileInfo in jetConditionFile.HeadInfo.JcFileInfos)
                {
                    var actFileInfo = fileInfo;
                    bw.Seek((int) actFileInfo.JcFileInfoHead.Ptr, SeekOrigin.Begin);
                    bw.Write(Encoding.ASCII.GetBytes(actFileInfo.Contents));
                }

                // The section header, the data header and the payload follow the header area.
                bw.Seek(changePtr, SeekOrigin.Begin);
                var sh = jetConditionFile.SectionInfo.HeadInfo;
                // The section size covers both section headers and the payload, but not the header
                // area before changePtr.
                sh.Size = (uint) (Marshal.SizeOf(typeof (JcSectionHead)) + Marshal.SizeOf(typeof (WaveDataWelbevioHead)) +
                                 originBuf.Length);
                jetConditionFile.SectionInfo.HeadInfo = sh;
                bw.WriteMarshal(jetConditionFile.SectionInfo.HeadInfo);
                bw.WriteMarshal(jetConditionFile.SectionInfo.Data.HeadInfo);

                foreach (var oe in originBuf)
                {
                    bw.Write(oe);
                }
            }
            

            // The using block has closed the file, so the binary image just written is read back
            // whole, prefixed with the VID, and the file is replaced by its Base64 text.
            List<byte> wfContent = new List<byte> {vid};
            wfContent.AddRange(GetBytesFromWaveFormInfo(filename));

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonL1440">wf file content</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonL1440 waveformFileEpsonL1440)
        {
            // Writes the serialized image as raw bytes, with no VID byte and no Base64 encoding;
            // the VID overload below produces the encoded form.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonL1440);

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                fs.Write(buf, 0, buf.Length);
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonL1440">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonL1440 waveformFileEpsonL1440, byte vid)
        {
            // Prepends the VID to the serialized image and stores it as Base64 text, the layout
            // that the L1440 loader decodes and strips.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonL1440);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonL1440New">wf file content</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonL1440New waveformFileEpsonL1440New)
        {
            // Writes the L1440New image as raw bytes, without a VID or Base64.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonL1440New);

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                fs.Write(buf, 0, buf.Length);
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonL1440New">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonL1440New waveformFileEpsonL1440New, byte vid)
        {
            // Produces the VID-prefixed Base64 text that the L1440New loader reads.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonL1440New);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS2840">wf file content</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS2840 waveformFileEpsonS2840)
        {
            // Writes the S2840 image as raw bytes, without a VID or Base64.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS2840);

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                fs.Write(buf, 0, buf.Length);
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS2840">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS2840 waveformFileEpsonS2840, byte vid)
        {
            // Produces the VID-prefixed Base64 text that the S2840 loader reads.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS2840);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS2840New">wf file content</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS2840New waveformFileEpsonS2840New)
        {
            // Writes the S2840New image as raw bytes, without a VID or Base64.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS2840New);

            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                fs.Write(buf, 0, buf.Length);
            }
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS2840New">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS2840New waveformFileEpsonS2840New, byte vid)
        {
            // Produces the VID-prefixed Base64 text that the S2840New loader reads.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS2840New);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS1600">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS1600 waveformFileEpsonS1600, byte vid)
        {
            // Produces the VID-prefixed Base64 text that the S1600 loader reads; this is the only
            // writer shown for S1600.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS1600);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Write to .wf file
        /// </summary>
        /// <param name="filename">filename with path</param>
        /// <param name="waveformFileEpsonS1600New">wf file content</param>
        /// <param name="vid">VID</param>
        internal static void WriteToFile(string filename, WaveformFileEpsonS1600New waveformFileEpsonS1600New, byte vid)
        {
            // Produces the VID-prefixed Base64 text that the S1600New loader reads; this is the
            // only writer shown for S1600New.
            byte[] buf = GetBytesFromWaveFormInfo(waveformFileEpsonS1600New);
            List<byte> wfContent = new List<byte>();
            wfContent.Add(vid);
            wfContent.AddRange(buf);

            string content = Convert.ToBase64String(wfContent.ToArray());
            File.WriteAllText(filename, content);
        }

        /// <summary>
        /// Serializes in the exact order the L1440 loader reads. Header fields such as HdSize and
        /// the file info Ptr and Len are written as stored, so the texts keep their loaded lengths.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonL1440 waveformFileEpsonL1440)
        {
            // Header parts come first, in the loader's read order: head info, every file info
            // entry including the JCIF_END one, then the texts.
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonL1440.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            // Each text ends in the zero that its Len counts; the section follows at HdSize, after
            // any padding.
            foreach (string str in waveformFileEpsonL1440.FileInfoContents)
            {
                // Texts are appended right after the entries, so each stored Ptr stays correct
                // only if the loaded file held its texts at that same place. Type 0 entries have
                // no text in FileInfoContents and add nothing.
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            // Pads with zeros up to HdSize. Because HdSize is a uint and Count an int, the
            // subtraction is done in long; if headers and texts run past HdSize, the length is
            // negative and creating the array throws.
            result.AddRange(new byte[waveformFileEpsonL1440.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440.SectionData.WfJetDataHead));
            // Each wave is written as its head, its six auxiliary groups in order, then its main
            // segments. SegNum values are written as stored, so they must match the list sizes for
            // the image to load back.
            foreach (WfData wfData in waveformFileEpsonL1440.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            // Signal groups are written in list order with no counts between them; the loader
            // takes the group sizes from CtrlSigNum in the jet data head written above.
            foreach (var ctrlSigList in waveformFileEpsonL1440.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            // Print commands are written as 4-byte values through GetBytesOrObject.
            foreach (uint prtCmd in waveformFileEpsonL1440.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            // Res closes the image, so the trailing bytes are restored exactly as loaded.
            foreach (byte re in waveformFileEpsonL1440.SectionData.Res)
            {
                result.Add(re);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same as the L1440 serializer up to Res, then the changed-curve table. The loader expects
        /// the table at HdSize + WfCurveTableAddrS, which holds only if Res and the earlier parts
        /// keep their loaded sizes.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonL1440New waveformFileEpsonL1440New)
        {
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440New.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonL1440New.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            foreach (string str in waveformFileEpsonL1440New.FileInfoContents)
            {
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            // Zero padding up to HdSize, as in the L1440 serializer.
            result.AddRange(new byte[waveformFileEpsonL1440New.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440New.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonL1440New.SectionData.WfJetDataHead));
            foreach (WfData wfData in waveformFileEpsonL1440New.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            foreach (var ctrlSigList in waveformFileEpsonL1440New.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            foreach (uint prtCmd in waveformFileEpsonL1440New.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            foreach (byte re in waveformFileEpsonL1440New.SectionData.Res)
            {
                result.Add(re);
            }
            // Each curve is written as its head, then, for each wave, a data head, that wave's
            // segments and the signal head.
            foreach (WfChgdCurve waveChgdCurve in waveformFileEpsonL1440New.SectionData.WfChgdCurveList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(waveChgdCurve.WfChgdCurveHead));
                foreach (WfChgdData wfData in waveChgdCurve.ChgdData)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.WfChgdDataHead));
                    foreach (WaveSeg waveSeg in wfData.WaveSegs)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.SigHead));
                    // Timings are written only for blocks that have them, matching the loader,
                    // which reads them only for waves with a matching signal.
                    if (wfData.SigTime.Count > 0)
                    {
                        foreach (var ctlSigTiming in wfData.SigTime)
                        {
                            result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Mirrors the S2840 loader. Each wave is written as its head, the first auxiliary groups
        /// (SegNum 0 to 5), the second groups (SegNum 7 up), then the main segments.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonS2840 waveformFileEpsonS2840)
        {
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonS2840.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            foreach (string str in waveformFileEpsonS2840.FileInfoContents)
            {
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            // Zero padding up to HdSize; the same negative-length case applies as in the L1440
            // serializer.
            result.AddRange(new byte[waveformFileEpsonS2840.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840.SectionData.WfJetDataHead));
            foreach (WfDataS2840 wfData in waveformFileEpsonS2840.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList1)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                // AuxWaveSegsList2 is written before WaveSegs, in the order the loader read them.
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList2)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            foreach (var ctrlSigList in waveformFileEpsonS2840.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            foreach (uint prtCmd in waveformFileEpsonS2840.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            // Res ends the image.
            foreach (byte re in waveformFileEpsonS2840.SectionData.Res)
            {
                result.Add(re);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same as the S2840 serializer, followed by the changed-curve table as in the L1440New
        /// serializer.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonS2840New waveformFileEpsonS2840New)
        {
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840New.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonS2840New.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            foreach (string str in waveformFileEpsonS2840New.FileInfoContents)
            {
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            result.AddRange(new byte[waveformFileEpsonS2840New.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840New.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS2840New.SectionData.WfJetDataHead));
            foreach (WfDataS2840 wfData in waveformFileEpsonS2840New.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList1)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList2)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            foreach (var ctrlSigList in waveformFileEpsonS2840New.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            foreach (uint prtCmd in waveformFileEpsonS2840New.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            foreach (byte re in waveformFileEpsonS2840New.SectionData.Res)
            {
                result.Add(re);
            }
            // One block per curve and per wave, in the nesting order the loader used.
            foreach (WfChgdCurve waveChgdCurve in waveformFileEpsonS2840New.SectionData.WfChgdCurveList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(waveChgdCurve.WfChgdCurveHead));
                foreach (WfChgdData wfData in waveChgdCurve.ChgdData)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.WfChgdDataHead));
                    foreach (WaveSeg waveSeg in wfData.WaveSegs)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.SigHead));
                    if (wfData.SigTime.Count > 0)
                    {
                        foreach (var ctlSigTiming in wfData.SigTime)
                        {
                            result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same byte order as the S2840 serializer; only the jet data head's type differs.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonS1600 waveformFileEpsonS1600)
        {
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonS1600.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            foreach (string str in waveformFileEpsonS1600.FileInfoContents)
            {
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            result.AddRange(new byte[waveformFileEpsonS1600.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600.SectionData.WfJetDataHead));
            foreach (WfDataS2840 wfData in waveformFileEpsonS1600.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList1)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                // Second auxiliary groups, then main segments, in the loader's order.
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList2)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            foreach (var ctrlSigList in waveformFileEpsonS1600.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            foreach (uint prtCmd in waveformFileEpsonS1600.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            foreach (byte re in waveformFileEpsonS1600.SectionData.Res)
            {
                result.Add(re);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same byte order as the S2840New serializer, with WfJetDataHeadS1600New as the jet data
        /// head.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(WaveformFileEpsonS1600New waveformFileEpsonS1600New)
        {
            List<byte> result = new List<byte>();
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600New.HeadInfo));
            foreach (WfFileInfo fileInfo in waveformFileEpsonS1600New.FileInfos)
            {
                result.AddRange(GetBytesOrObject.GetBytes(fileInfo));
            }
            foreach (string str in waveformFileEpsonS1600New.FileInfoContents)
            {
                result.AddRange(Encoding.ASCII.GetBytes(str));
            }
            result.AddRange(new byte[waveformFileEpsonS1600New.HeadInfo.HdSize - result.Count]);
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600New.SectionHead));
            result.AddRange(GetBytesOrObject.GetBytes(waveformFileEpsonS1600New.SectionData.WfJetDataHead));
            foreach (WfDataS2840 wfData in waveformFileEpsonS1600New.SectionData.WfDatas)
            {
                result.AddRange(GetBytesOrObject.GetBytes(wfData.WaveHead));
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList1)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (var auxWaveSeg in wfData.AuxWaveSegsList2)
                {
                    foreach (var waveSeg in auxWaveSeg)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                }
                foreach (WaveSeg waveSeg in wfData.WaveSegs)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                }
            }
            foreach (var ctrlSigList in waveformFileEpsonS1600New.SectionData.CtrlSigsList)
            {
                foreach (CtrlSig ctrlSig in ctrlSigList)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(ctrlSig.CtlSigHead));
                    foreach (var ctlSigTiming in ctrlSig.SigTimings)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                    }
                }
            }
            foreach (uint prtCmd in waveformFileEpsonS1600New.SectionData.PrtCmdList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(prtCmd));
            }
            foreach (byte re in waveformFileEpsonS1600New.SectionData.Res)
            {
                result.Add(re);
            }
            // The curve table follows Res, one block per curve and per wave.
            foreach (WfChgdCurve waveChgdCurve in waveformFileEpsonS1600New.SectionData.WfChgdCurveList)
            {
                result.AddRange(GetBytesOrObject.GetBytes(waveChgdCurve.WfChgdCurveHead));
                foreach (WfChgdData wfData in waveChgdCurve.ChgdData)
                {
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.WfChgdDataHead));
                    foreach (WaveSeg waveSeg in wfData.WaveSegs)
                    {
                        result.AddRange(GetBytesOrObject.GetBytes(waveSeg));
                    }
                    result.AddRange(GetBytesOrObject.GetBytes(wfData.SigHead));
                    if (wfData.SigTime.Count > 0)
                    {
                        foreach (var ctlSigTiming in wfData.SigTime)
                        {
                            result.AddRange(GetBytesOrObject.GetBytes(ctlSigTiming));
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the file's raw bytes with no Base64 decoding; the VID overload of WriteToFile
        /// uses it to read back the binary image it has just written. FileShare.ReadWrite allows
        /// the read while another handle has the file open for writing.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buf = new byte[fs.Length];
                // A single Read call fills buf; if it returned fewer bytes, the rest would stay
                // zero.
                fs.Read(buf, 0, buf.Length);
                return buf;
            }
        }

        /// <summary>
        /// Returns the decoded image without the VID byte, the same bytes the loaders parse.
        /// </summary>
        internal static byte[] GetBytesFromWaveFormInfo2(string fileName)
        {
            string fileContent = File.ReadAllText(fileName);
            List<byte> wfBufs = new List<byte>(Convert.FromBase64String(fileContent));
            wfBufs.RemoveAt(0);
            return wfBufs.ToArray();
        }

        /// <summary>
        /// Rounds up to the next multiple of 16 and leaves multiples unchanged. Example: 40 gives
        /// (40 + 16) / 16 * 16 = 48, and 48 stays 48.
        /// </summary>
        private static int AlignTo16(int origin)
        {
            if (origin % 16 == 0) return origin;
            return (origin + 16)/16*16;
        }

        /// <summary>
        /// Reads only the container header: head info, file info entries with their texts, the
        /// section header and the WELBEVIO data header. Any failure is swallowed, and the object is
        /// returned filled only as far as parsing got.
        /// </summary>
        private static JetConditionFile GetWfHead(string filename)
        {
            // HeadInfo and SectionInfo are assigned only at the end of the try block. On any
            // failure, the object comes back exactly as the constructor made it.
            JetConditionFile wfHead = new JetConditionFile();
            try
            {
                List<byte> wfbuf;
                // Same Base64 decoding and VID removal as the loaders.
                wfbuf = new List<byte>(Convert.FromBase64String(File.ReadAllText(filename)));
                wfbuf.RemoveAt(0);

                using (System.IO.Stream fileStream = new System.IO.MemoryStream(wfbuf.ToArray()))
                using (BinaryReader br = new BinaryReader(fileStream))
                {
                    // JetCondHeadInfo supplies the Flag checked by IsWelbevioWf and the HdSize
                    // used to find the section.
                    JetCondHeadInfo headInfo = br.ReadMarshal<JetCondHeadInfo>();
                    JetConditionHeader jetHeader = new JetConditionHeader(headInfo);

                    List<JcFileInfoHead> fileHeaders = new List<JcFileInfoHead>();
                    // Reads entry heads until JCIF_END, which is included.
                    do
                    {
                        JcFileInfoHead fileHead = br.ReadMarshal<JcFileInfoHead>();
                        fileHeaders.Add(fileHead);
                    } while (!fileHeaders.Last().Type.Equals(JcFileInfoType.JCIF_END));

                    // Unlike the Epson loaders, every entry, including type 0 ones, gets its Len
                    // bytes read at its Ptr.
                    foreach (JcFileInfoHead head in fileHeaders)
                    {
                        JcFileInfo fileInfo = new JcFileInfo(head);
                        br.BaseStream.Seek(head.Ptr, SeekOrigin.Begin);
                        fileInfo.Contents = Encoding.ASCII.GetString(br.ReadBytes(head.Len));
                        jetHeader.JcFileInfos.Add(fileInfo);
                    }

                    // Jumps past the texts to HdSize, where the section header and the WELBEVIO
                    // data header are read. The wave data after them is not parsed here.
                    br.BaseStream.Seek(headInfo.HdSize, SeekOrigin.Begin);
                    var sectionHead = br.ReadMarshal<JcSectionHead>();

                    var waveformHead = br.ReadMarshal<WaveDataWelbevioHead>();
                    var waveformData = new WaveDataWelbevio
                    {
                        HeadInfo = waveformHead
                    };

                    var waveformSection = new SectionWaveForm
                        {
                            HeadInfo = sectionHead,
                            Data = waveformData
                        };

                    wfHead.HeadInfo = jetHeader;
                    wfHead.SectionInfo = waveformSection;
                }
            }
            catch (Exception)
            {
                // Exceptions from a missing file, bad Base64 or a short image are swallowed, so
                // callers cannot tell a failed read from an empty header.
                return wfHead;
            }
            return wfHead;
        }

        /// <summary>
        /// 判断是不是爱普生格式的WF文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static bool IsWelbevioWf(string fileName)
        {
            // True only when all three checks pass: the header Flag reads as the ASCII text
            // BJETCOND, the section type is JCS_WAVEFORM, and wfType is one of the three Epson
            // waveform types.
            bool result = false;

            try
            {
                // Parses only the header through GetWfHead, which itself returns an unfilled
                // object on any read failure.
                JetConditionFile header = GetWfHead(fileName);
                // Flag is compared as a whole string, so a different length or any trailing byte
                // makes the comparison fail.
                if (Encoding.ASCII.GetString(header.HeadInfo.HeadInfo.Flag) == "BJETCOND")
                {
                    if (header.SectionInfo.HeadInfo.Type == JcSectionType.JCS_WAVEFORM)
                    {
                        if (header.SectionInfo.Data.HeadInfo.wfType == WaveformType.WfTypeEPSON || header.SectionInfo.Data.HeadInfo.wfType == WaveformType.WfTypeEPSONdx5 || header.SectionInfo.Data.HeadInfo.wfType == WaveformType.WfTypeEPSONxp600)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                // Any exception thrown while making these checks is treated as not matching.
                result = false;
            }

            return result;
        }

        internal static WaveformType GetWaveformType(string filename)
        {
            // Reads only the header, so the wave data is not parsed. Unlike IsWelbevioWf, this
            // method catches no exception from reading these properties.
            JetConditionFile header = GetWfHead(filename);
            return header.SectionInfo.Data.HeadInfo.wfType;
        }
    }
}
