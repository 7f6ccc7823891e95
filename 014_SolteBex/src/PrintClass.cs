/*
 * Plain data structs that carry printer settings, calibration values, ink data and QR or text
 * print jobs between parts of the program. Most are marked Serializable, and many use MarshalAs so
 * that arrays and strings take a fixed inline size when the struct is marshaled to unmanaged
 * memory. One constructor allocates arrays; the structs have no other logic, so callers must fill
 * every field themselves.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using PrinterStubC;
using PrinterStubC.Common;

#endregion

namespace SolteBex
{
    #region  MyRegion

    /// <summary>
    /// When marshaled, the fields are laid out in declaration order: seven ints, then the four-int
    /// rev block, then the inline text buffer.
    /// </summary>
    [Serializable]
    public struct QrCodeInfo
    {
        public int ColorNum;
        public int ColorDeep;
        public int xRes;
        public int yRes;
        public int QRSize;
        public int InkQuantity;
        public int Angle;
        /// <summary>
        /// An array shorter than four elements makes marshaling fail, so rev must be allocated
        /// before the struct is passed out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public int[] rev;

        /// <summary>
        /// The 64-character inline buffer holds at most 63 characters plus the terminating null;
        /// longer text is cut when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string QRCodeText;
    }

    /// <summary>
    /// Shares QrCodeInfo's leading seven ints and rev block, with FontHeight in the QRSize slot,
    /// followed by three 64-character text buffers.
    /// </summary>
    [Serializable]
    public struct TextCodeInfo
    {
        public int ColorNum;
        public int ColorDeep;
        public int xRes;
        public int yRes;
        public int FontHeight;
        public int InkQuantity;
        public int Angle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public int[] rev;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Text1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Text2;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string Text3;
    }

    [Serializable]
    public struct SCalibrationHorizonMinuteSettingUI
    {
        /// <summary>
        /// oo is never read; calling this constructor instead of using a default value is what
        /// allocates the two 512-element arrays, which would otherwise stay null.
        /// </summary>
        public SCalibrationHorizonMinuteSettingUI(object oo)
        {
            XLeftArray = new float[512];
            XRightArray = new float[512];
            ResIndex = 0;
            SpeedIndex = 0;
        }

        /// <summary>
        /// Both arrays need 512 elements to marshal into the inline layout, which the constructor
        /// provides.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)] public float[] XLeftArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)] public float[] XRightArray;
        public int ResIndex;
        public int SpeedIndex;
    }

    /// <summary>
    /// Three uints, 12 bytes when marshaled.
    /// </summary>
    [Serializable]
    public struct StepSpeed
    {
        public uint Flag;
        public uint Speed;
        public uint BackSpeed;
    }

    /// <summary>
    /// A bool field in a marshaled struct defaults to a 4-byte Win32 BOOL, so CalibrateEnable
    /// occupies four bytes after the ten floats.
    /// </summary>
    [Serializable]
    public struct BLCameraParam
    {
        public float MaskX; //mask X
        public float MaskY; //mask Y
        public float CameraX; //校准之前的Camera X
        public float CameraY; //校准之前的Camera Y
        public float PrintX; //print X
        public float PrintY; //print Y
        public float CurrentCameraX; //设备报给客户端的上一个校准完成的camera X
        public float CurrentCameraY; //设备报给客户端的上一个校准完成的camera y
        public float CameraAngle; //摄像头角度
        public float PhysicsAngle; //物理火头角度
        public bool CalibrateEnable; //新的校准方式，Kinds为12时，是否有效，为false时，程序会提示用旧的方式校准
    }

    /// <summary>
    /// Cameras is a generic List, so this struct cannot be marshaled to unmanaged memory, and in a
    /// default value the list is null.
    /// </summary>
    [Serializable]
    public struct CameraParam
    {
        public bool Horizontal;
        public bool Enable;
        public float Mask1X; //对应实际camera CamBeforeCalIndex编号从0开始编号
        public float Mask1Y; //mask Y					//对应实际设置出来校准后的cameraX
        public float Mask2X; //对应实际设置出来校准后的cameraY
        public float Mask2Y;
        public float MaskX; //关掉电拖，手动调整出来的值
        public float MaskY;
        public float PrintX;
        public float PrintY;
        public List<PointF> Cameras;
    }

    [Serializable]
    public struct GZS3200Param
    {
        public float ScrapingBpos;
        public float ScrapingFpos;
    }

    [Serializable]
    public struct GarriVanParam
    {
        public int PrintEndYStepPos;
    }

    [Serializable]
    public struct VndrApNoPlcParam
    {
        public float WipeXCoor;
        public float WipeZCoor;
        public float CapXCoor;
        public float CapZCoor;
        public uint PressInkTime;
        public uint WipeDelayTime;
    }

    [Serializable]
    public struct VndrElviViaParam
    {
        public float CutterMoveLen;
        public float CutterMoveStart;
        public float CleanAxis5MoveLen; //清洗轴向下（正向）按下印字板，移动距离
        public float CleanAxisXMoveStart;
        public float CleanGroupInterval;
        public uint CleanGroupNum;
    }

    [Serializable]
    public struct vndrMileToParam
    {
        public float YStepLenPos;
    }

    /// <summary>
    /// Flag needs at least four elements before marshaling; WaitTime is a ushort followed by a
    /// uint, so sequential layout inserts two padding bytes before MoveDistance.
    /// </summary>
    [Serializable]
    public struct TORVOLIN_JobEndParam
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public char[] Flag;

        public ushort WaitTime;
        public uint MoveDistance;
    }

    public struct InkLimitInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] InkColor;
        public uint InkNum;
    }

    //新标准墨水盒芯片信息

    public struct InkQuantityInfo
    {
        public byte Color;
        /// <summary>
        /// Total, Used and Remain are separate fields; nothing here keeps Remain equal to Total
        /// minus Used.
        /// </summary>
        public double Total; //墨水总量
        public double Used; //已使用
        public double Remain; //剩余
    }

    [Serializable]
    public struct RensaLiaCleanParam
    {
        public uint Flag; //是否启用该设置参数标志位
        public uint AutoClean_PassInterval; //A7:定期清洗间隔往返次数
        public uint AutoClean_IdleInterval; //A8:定时清洗间隔时间，单位分钟
    }

    [Serializable]
    public struct HXMoveBackParam
    {
        public uint Flag; //是否启用该设置参数标志位
        public uint MoveBack_Pos; //后退位置
    }

    [Serializable]
    public struct SolroniaRollTextileParam
    {
        public float CleanXPos;
        public float CleanWipingPos;
        public float CleanZPos;
        public float CleanWiperPos;
        public float Capping4thPos;
        public float CappingZPos;
    }

    /// <summary>
    /// Enable is one byte between uints, so with default packing Flag sits at offset 0, Enable at
    /// 4, three padding bytes follow, and Y_Speed starts at 8.
    /// </summary>
    [Serializable]
    public struct VelveRixParam
    {
        public uint Flag;
        public byte Enable;
        public uint Y_Speed;
        public uint JobStart_Y_Len;
        public uint JobEnd_Y_Len;
    }

    /// <summary>
    /// Twelve floats, 48 bytes, in four groups of small, mid and large values.
    /// </summary>
    public struct InkDropPlForCounter
    {
        public float Vsd1Small;
        public float Vsd1Mid;
        public float Vsd1Large;
        public float Vsd2Small;
        public float Vsd2Mid;
        public float Vsd2Large;
        public float Vsd3Small;
        public float Vsd3Mid;
        public float Vsd3Large;
        public float Vsd4Small;
        public float Vsd4Mid;
        public float Vsd4Large;
    }

    /// <summary>
    /// Four 4-byte fields, 16 bytes in all.
    /// </summary>
    [Serializable]
    public struct GalsavanTwoSideParam
    {
        public int TorValueF;
        public int TorValueB;
        public uint Mode;
        public uint MotorMode;
    }

    #endregion
}
