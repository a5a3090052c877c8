/*
 * Keeps the tool's process-wide state as static fields of one class with no methods of its own, so
 * callers read and write the fields directly: Modbus connection settings and the serial or TCP
 * master objects, UI and thread flags, a text buffer of register values, the meter's model,
 * version and mode codes, and fixed lookup tables. The localized tables order languages as
 * English, Traditional Chinese, Simplified Chinese, Japanese, Thai, matching Language values 4 to
 * 8, so a language value minus 4 picks the column or row. Small data classes and enums used by
 * those tables follow the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using Modbus.Device;
using System.Data;
using System.Security.Cryptography;

namespace DorneVo
{
    /// <summary>
    /// Every member is static and no instance is built; field initializers run once, in declaration
    /// order, before any member is first used, which is why the order of AddressTo and MeterValue
    /// matters.
    /// </summary>
    class Parameter
    {
        #region 程式變數

        /// <summary>
        /// The application's base directory (where the executable was loaded from), captured once
        /// at type initialization, so file paths built on it do not move when the process working
        /// directory changes.
        /// </summary>
        internal static string root = AppDomain.CurrentDomain.BaseDirectory;

        //記錄主介面下拉選單選取編號
        internal static int iLanguage = 4;

        //匯入資料在設定檔的編號
        internal static DataTable para = new DataTable();

        //連線設定或設定檔透過COM或IP連接
        internal static bool ConnectModeCOM = true;

        //連線設定或設定檔站號
        internal static byte Meter_Station = 1;

        internal static int ReadTimeout = 3000;

        //檢查Modbus Master是否連線
        internal static bool Meter_Connection = false;

        internal static bool PressDisconnection = false;

        internal static bool PressButton = false;

        internal static bool ReadHoldingRegisters_failed = false;

        internal static bool PressDataLogInterval = false;

        /// <summary>
        /// Null until assigned; an NModbus serial master frames requests as RTU or ASCII over a
        /// SerialPort such as myserialport.
        /// </summary>
        internal static ModbusSerialMaster COMmaster;

        /// <summary>
        /// Null until assigned; the NModbus master for Modbus TCP, which NModbus builds over a
        /// connected TcpClient such as mytcpClient.
        /// </summary>
        internal static ModbusIpMaster IPmaster;

        /// <summary>
        /// Created once with SerialPort defaults and not opened; port name, baud rate and parity
        /// have to be set before Open, and PortName cannot be changed while the port is open.
        /// </summary>
        internal static SerialPort myserialport = new SerialPort();
        /// <summary>
        /// Defaults to true; Modbus serial framing is either RTU or ASCII, and a bool can only tell
        /// those two apart.
        /// </summary>
        internal static bool SerialModeRTU = true;

        /// <summary>
        /// Created unconnected at type initialization; a TcpClient that has been closed cannot
        /// connect again, so reconnecting needs a new instance assigned here.
        /// </summary>
        internal static TcpClient mytcpClient = new TcpClient();

        internal static string Meter_IPAddress = "";

        #endregion

        /// <summary>
        /// Holds the IAsyncResult of a pending Begin-style call; IsCompleted or
        /// AsyncWaitHandle.WaitOne with a timeout lets a caller wait for it with a limit, and the
        /// matching End call still has to be made.
        /// </summary>
        internal static IAsyncResult asyncResult;

        internal static bool C520W_Setting = false;

        internal static bool ThreadStop = false;

        internal static ushort CMDcount = 50;

        internal static ushort AddressFrom = 0;
        /// <summary>
        /// Upper bound of the register range; MeterValue's initializer reads it, so it has to stay
        /// declared above that field.
        /// </summary>
        internal static ushort AddressTo = 2048;

        /// <summary>
        /// One string slot per register address 0 to 2047, all null at first. It is sized from
        /// AddressTo when the type initializes, so it stays 2048 long even if AddressTo changes
        /// later; MeterValue[2047] is the last slot and index 2048 throws IndexOutOfRangeException.
        /// Declared above AddressTo, it would see 0 and be empty.
        /// </summary>
        internal static string[] MeterValue = new string[AddressTo];

        internal static bool DataWrite = false;

        /// <summary>
        /// Thirteen names, index 0 being "None"; entries 1 to 9 are MeterModelName's entries with a
        /// "DPM-" prefix, and the last three (C501L, C310, C502) exist only here.
        /// </summary>
        internal static string[] strMeterModel = {   "None", 
                                                    "DPM-C530A", 
                                                    "DPM-C520", 
                                                    "DPM-D520I",
                                                    "DPM-C510",
                                                    "DPM-C520W",
                                                    "DPM-C501",
                                                    "DPM-C530",
                                                    "DPM-C530E",
                                                    "DPM-C530I",
                                                    "DPM-C501L",
                                                    "DPM-C310",
                                                    "DPM-C502"
                                                };

        internal static string VIEFilename = "";

        /// <summary>
        /// Null until created; System.Threading.Timer callbacks run on thread-pool threads, not the
        /// UI thread, so WinForms controls cannot be touched directly from them.
        /// </summary>
        internal static System.Threading.Timer VIETimer;
        internal static System.Threading.Timer InformationTimer;

        internal static bool VIEStop = false;

        internal static bool UpdateGridView = false;

        internal static bool DVUpdate = false;

        internal static bool WriteCommand = false;

        /// <summary>
        /// Codes read from the meter; the default 0 matches no MeterModel_List member and no Driver
        /// constant.
        /// </summary>
        internal static ushort MeterModel = 0;
        internal static ushort MeterVersion = 0;
        /// <summary>
        /// Defaults to 0, which is neither MeterMode_List value (1 or 2).
        /// </summary>
        internal static ushort MeterMode = 0;

        /// <summary>
        /// Arrays of DorneVo.DataView, declared below, not System.Data.DataView; each stays null
        /// until an array is assigned, so indexing one before then throws NullReferenceException.
        /// </summary>
        internal static DataView[] VoltageDV;
        internal static DataView[] CurrentDV;
        internal static DataView[] PowerFactorDV;
        internal static DataView[] PowerDV;
        internal static DataView[] EnergyDV;
        internal static DataView[] THDDV;
        internal static DataView[] DemandDV;
        internal static DataView[] MaxDV;
        internal static DataView[] MinDV;
        internal static DataView[] AlarmDV;
        internal static DataView[] GroupDV;
        internal static DataView[] TariffDV;
        internal static DataView[] AlarmHistoryDV;

        /// <summary>
        /// static readonly rather than const, so 0.47 is fixed when the type initializes and cannot
        /// be used where a compile-time constant is required.
        /// </summary>
        public static readonly double Perpetual_Calendar_Power_Outage_Keep_Function_Offset = 0.47;

        /// <summary>
        /// This list stops at C530I and has fewer entries than strMeterModel. Code that indexes it
        /// with the same model number needs a bounds check.
        /// </summary>
        public static string[] MeterModelName = { "None", "C530A", "C520", "D520I", "C510", "C520W", "C501", "C530", "C530E", "C530I" };

        /// <summary>
        /// Label table with one row per measurement and one column per language in Language order,
        /// so row r, column (language minus 4) gives a label, e.g. [17, 1] is "A相電流". Row 0 is
        /// spaces, so real items start at row 1. Every row needs exactly five strings, since a
        /// rectangular array initializer with uneven rows does not compile.
        /// </summary>
        public static string[,] GroupParameter = new string[,] {
            { " "," "," "," "," "},
            { "Voltage A-N","A相電壓","A相电压","A相電圧","A แรงดันเฟส"},
            { "Voltage B-N","B相電壓","B相电压","B相電圧","B แรงดันเฟส"},
            { "Voltage C-N","C相電壓","C相电压","C相電圧","C แรงดันเฟส"},
            { "Voltage L-N Avg","平均相電壓","平均相电压","平均相電圧","แรงดันสายเทียบนิวตรอล"},
            { "Voltage A-B","AB線電壓","AB線電壓","AB線間電圧","AB แรงดันไฟ"},
            { "Voltage B-C","BC線電壓","BC线电压","BC線間電圧","BC แรงดันไฟ"},
            { "Voltage C-A","CA線電壓","CA线电压","CA線間電圧","CA แรงดันไฟ"},
            { "Voltage L-L Avg","平均線電壓","平均线电压","平均線間電圧","แรงดันสายเทียบสาย"},
            { "Voltage Unbalance A-N","A相電壓不平衡度","A相电压不平衡度","A相電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้าใน Phase A"},
            { "Voltage Unbalance B-N","B相電壓不平衡度","B相电压不平衡度","B相電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้า Phase B"},
            { "Voltage Unbalance C-N","C相電壓不平衡度","C相电压不平衡度","C相電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้า Phase C"},
            { "Voltage Unbalance L-N Worst","相電壓不平衡度","相电压不平衡度","相電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้าเฟส"},
            { "Voltage Unbalance A-B","AB線電壓不平衡度","AB线电压不平衡度","AB線間電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้า AB"},
            { "Voltage Unbalance B-C","BC線電壓不平衡度","BC线电压不平衡度","BC線間電圧不平衡率","ความไม่สมดุลแรงดันไฟฟ้าของแรงดันไฟฟ้า BC"},
            { "Voltage Unbalance C-A","CA線電壓不平衡度","CA线电压不平衡度","CA線間電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้าของสาย CA"},
            { "Voltage Unbalance L-L Worst","線電壓不平衡度","线电压不平衡度","線間電圧不平衡率","ความไม่สมดุลของแรงดันไฟฟ้าสาย"},
            { "Current A","A相電流","A相电流","A相電流","A เฟสปัจจุบัน"},
            { "Current B","B相電流","B相电流","B相電流","B เฟสปัจจุบัน"},
            { "Current C","C相電流","C相电流","C相電流","C เฟสปัจจุบัน"},
            { "Current Avg","平均電流","平均电流","平均電流","กระแสไฟฟ้า"},
            { "Current N","N相電流","N相电流","N相電流","กระแสไฟฟ้าเป็นกลาง"},
            { "Current Unbalance A","A相電流不平衡度","A相电流不平衡度","A相電流不平衡率","เฟสความไม่สมดุลในปัจจุบัน"},
            { "Current Unbalance B","B相電流不平衡度","B相电流不平衡度","B相電流不平衡率","ความไม่สมดุลในปัจจุบันของเฟส B"},
            { "Current Unbalance C","C相電流不平衡度","C相电流不平衡度","C相電流不平衡率","ความไม่สมดุลของกระแสระยะ C"},
            { "Current Unbalance Worst","三相電流不平衡度","三相电流不平衡度","三相電流不平衡率","กระแสไฟฟ้าไม่สมดุล"},
            { "Power Factor Total","總功率因數","总功率因数","総合力率","พาวเวอร์แฟกเตอร์"},
            { "Power Factor A","A相功率因數","A相功率因数","位相A力率","ตัววัดกำลังเฟส A"},
            { "Power Factor B","B相功率因數","B相功率因数","位相B力率","ตัวประกอบกำลังเฟส B"},
            { "Power Factor C","C相功率因數","C相功率因数","位相C力率","ค่ากำลังไฟฟ้าเฟส C"},
            { "Displacement Power Factor Total","總位移功率因數","总位移功率因数","総合変位力率","พาวเวอร์แฟกเตอร์การกระจัด"},
            { "Displacement Power Factor A","A相位移功率因數","A相位移功率因数","位相A変位力率","ตัวประกอบกำลังการเคลื่อนตัวของเฟสเอ"},
            { "Displacement Power Factor B","B相位移功率因數","B相位移功率因数","位相B変位力率","ตัวประกอบกำลังเคลื่อนที่ B-phase"},
            { "Displacement Power Factor C","C相位移功率因數","C相位移功率因数","位相C変位力率","ตัวประกอบกำลังการเคลื่อนตัวของเฟส C"},
            { "Frequency","頻率","频率","周波数","ความถี่"},
            { "Active Power Total","總實功功率","总实功功率","総合有効電力パワー","กำลังไฟฟ้าจริง"},
            { "Active Power A","A相實功功率","A相有功功率","位相A有効電力パワー","กำลังใช้งาน A"},
            { "Active Power B","B相實功功率","B相有功功率","位相B有効電力パワー","พลังจิต B"},
            { "Active Power C","C相實功功率","C相有功功率","位相C有効電力パワー","กำลังไฟฟ้าจริงเฟส C"},
            { "Reactive Power Total","總虛功功率","总无功功率","総合無効エネルギー","กำลังไฟฟ้าเสมือน"},
            { "Reactive Power A","A相虛功功率","A相无功功率","位相A無効電力パワー","กำลังปฏิกิริยา A"},
            { "Reactive Power B","B相虛功功率","B相无功功率","位相B無効電力パワー","พลังงานปฏิกิริยา B"},
            { "Reactive Power C","C相虛功功率","C相无功功率","位相C無効電力パワー","กำลังปฏิกิริยา C"},
            { "Apparent Power Total","總視在功率","总视在功率","総合皮相電力パワー","กำลังไฟฟ้าปรากฎ"},
            { "Apparent Power A","A相視在功率","A相視在功率","位相A皮相電力パワー","พลังงานที่เห็นได้ A"},
            { "Apparent Power B","B相視在功率","B相視在功率","位相B皮相電力パワー","กำลังไฟเฟส B"},
            { "Apparent Power C","C相視在功率","C相視在功率","位相C皮相電力パワー","พลังงานที่เห็นได้ชัด C"},
            { "Active Energy Delivered","正向實功電能","正向有功电能","ポジティブ有効電力パワー","พลังงานที่ใช้งานได้ถูกจัดส่งแล้ว"},
            { "Active Energy Received","反向實功電能","反向有功电能","リバース有効電力パワー","พลังงานที่ใช้งานได้รับ"},
            { "Reactive Energy Delivered","正向虛功電能","正向无功电能","ポジティブ無効電力パワー","พลังงานปฏิกิริยาส่งแล้ว"},
            { "Reactive Energy Received","反向虛功電能","反向无功电能","リバース無効電力パワー","ได้รับพลังงานปฏิกิริยา"},
            { "Apparent Energy Delivered","正向視在電能","正向视在电能","ポジティブ皮相電力パワー","พลังงานที่เห็นได้ชัด"},
            { "Apparent Energy Received","反向視在電能","反向视在电能","リバース皮相電力パワー","พลังงานที่เห็นได้"},
            { "Active Energy Delivered add Received","正向+反向實功電能","正向+反向有功电能","ポジティブ有効電力パワー + リバース有効電力パワー","เพิ่มการรับพลังงานที่ใช้งานอยู่แล้ว"},
            { "Active Energy Delivered minus Received","正向-反向實功電能","正向-反向有功电能","ポジティブ有効電力パワー - リバース有効電力パワー","พลังงานที่ใช้งานที่ได้รับลบแล้ว"},
            { "Reactive Energy Delivered add Received","正向+反向虛功電能","正向+反向无功电能","ポジティブ無効エネルギー + リバース無効エネルギー","ได้รับการตอบสนองพลังงานเพิ่ม"},
            { "Reactive Energy Delivered minus Received","正向-反向虛功電能","正向-反向无功电能","ポジティブ無効エネルギー - リバース無効エネルギー","พลังงานปฏิกิริยาลบที่ได้รับ"},
            { "Apparent Energy Delivered add Received","正向+反向視在電能","正向+反向視在電能","ポジティブ皮相電力パワー + リバース皮相電力パワー","เพิ่มการรับพลังงานที่เห็นได้"},
            { "Apparent Energy Delivered minus Received","正向-反向視在電能","正向-反向視在電能","ポジティブ皮相電力パワー - リバース皮相電力パワー","พลังงานที่เห็นได้ที่ได้รับการลบ"},
            { "THD Current A","A相電流諧波","A相电流谐波","相Aの電流高調波","เฟสอะนาล็อกปัจจุบัน"},
            { "THD Current B","B相電流諧波","B相电流谐波","相Bの電流高調波","เฟส B กระแสฮาร์มอนิก"},
            { "THD Current C","C相電流諧波","C相电流谐波","相Cの電流高調波","เฟส C กระแสฮาร์มอนิก"},
            { "THD Current N","N相電流諧波","N相电流谐波","相Nの電流高調波","N เฟสกระแสฮาร์มอนิก"},
            { "THD Voltage A-N","A相電壓諧波","A相电压谐波","A相電圧高調波","เฟสอะนาไฟด์ฮาร์มอนิก"},
            { "THD Voltage B-N","B相電壓諧波","B相电压谐波","B相電圧高調波","เฟสบาล์มฮาร์มอนิก"},
            { "THD Voltage C-N","C相電壓諧波","C相电压谐波","C相電圧高調波","เฟสของแรงดันไฟฟ้าฮาร์มอนิก"},
            { "THD Voltage A-B","AB線電壓諧波","AB线电压谐波","AB線間電圧高調波","เส้นแรงดันไฟฟ้า AB"},
            { "THD Voltage B-C","BC線電壓諧波","BC线电压谐波","BC線間電圧高調波","แรงดันไฟฟ้าของแรงดันไฟฟ้า BC"},
            { "THD Voltage C-A","CA線電壓諧波","CA线电压谐波","CA線間電圧高調波","แรงดันไฟฟ้าของสายไฟฟ้า CA"},
            { "Current THD","總電流諧波","总电流谐波","総合高調波電流","ฮาร์โมนิกกระแส"},
            { "Voltage THD","總電壓諧波","總电压谐波","総合電圧高調波","ฮาร์โมนิกโดยรวม"},
            { "Present Current Demand","目前電流需量","当前电流需量","現在電流需用","แสดงความต้องการในปัจจุบัน"},
            { "Last Current Demand","上次電流需量","前次电流需量","前回電流需用","ความต้องการปัจจุบันล่าสุด"},
            { "Next Current Demand","預測電流需量","预测电流需量","予測電流需用","ความต้องการปัจจุบันถัดไป"},
            { "Current Demand Peak","電流需量峰值","电流需量峰值","電流ピーク需用","ความต้องการกระแสไฟฟ้าสูงสุด"},
            { "Date of Current Demand Peak","電流需量峰值日期","电流需量峰值日期","電流ピーク需用日付","วันที่สูงสุดของความต้องการปัจจุบัน"},
            { "Time of Current Demand Peak","電流需量峰值時間","电流需量峰值时间","電流ピーク需用時間","ความต้องการสูงสุดในปัจจุบัน"},
            { "Present Active Power Demand","目前實功功率需量","当前有功功率需量","現在有効電力パワー需用","ความต้องการพลังงานที่เกิดขึ้นจริงในปัจจุบัน"},
            { "Last Active Power Demand","上次實功功率需量","前次有功功率需量","前回有効電力パワー需用","ความต้องการพลังงานที่แท้จริงครั้งสุดท้าย"},
            { "Next Active Power Demand","預測實功功率需量","预测有功功率需量","予測有効電力パワー需用","พยากรณ์ความต้องการพลังงานที่แท้จริง"},
            { "Active Power Demand Peak","實功功率需量峰值","有功功率需量峰值","有効電力パワーピーク需用","ความต้องการไฟฟ้าสูงสุด"},
            { "Date of Active Power Demand Peak","實功功率需量峰值日期","有功功率需量峰值日期","有効電力パワーピーク需用日付","ความต้องการกำลังไฟฟ้าจริงวันที่สูงสุด"},
            { "Time of Active Power Demand Peak","實功功率需量峰值時間","有功功率需量峰值时间","有効電力パワーピーク需用時間","ความต้องการพลังงานที่แท้จริงของเวลาสูงสุด"},
            { "Present Reactive Power Demand","目前虛功功率需量","当前无功功率需量","現在無効電力パワー需用","ความต้องการพลังงานเสมือนจริง"},
            { "Last Reactive Power Demand","上次虛功功率需量","前次无功功率需量","前回無効電力パワー需用","ความต้องการพลังงานเสมือนล่าสุด"},
            { "Next Reactive Power Demand","預測虛功功率需量","预测无功功率需量","予測無効電力パワー需用","การคาดการณ์ความต้องการพลังงานเสมือนจริง"},
            { "Reactive Power Demand Peak","虛功功率需量峰值","无功功率需量峰值","無効電力パワーピーク需用","ต้องการความต้องการไฟฟ้าเสมือนจริงสูงสุด"},
            { "Date of Reactive Power Demand Peak","虛功功率需量峰值日期","无功功率需量峰值日期","無効電力パワーピーク需用日付","วันที่มีการใช้พลังงานเสมือนจริง"},
            { "Time of Reactive Power Demand Peak","虛功功率需量峰值時間","无功功率需量峰值时间","無効電力パワーピーク需用時間","ความต้องการพลังงานเสมือนเวลาสูงสุด"},
            { "Present Apparent Power Demand","目前視在功率需量","当前视在功率需量","現在皮相電力パワー需用","ปัจจุบันความต้องการพลังงานที่ชัดเจน"},
            { "Last Apparent Power Demand","上次視在功率需量","前次视在功率需量","前回皮相電力パワー需用","ความต้องการพลังงานที่เห็นครั้งล่าสุด"},
            { "Next Apparent Power Demand","預測視在功率需量","预测视在功率需量","予測皮相電力パワー需用","การคาดการณ์ความต้องการพลังงานที่ชัดเจน"},
            { "Apparent Power Demand Peak","視在功率需量峰值","视在功率需量峰值","皮相電力パワーピーク需用","ความต้องการพลังงานที่เห็นได้ชัดสูงสุด"},
            { "Date of Apparent Power Demand Peak","視在功率需量峰值日期","视在功率需量峰值日期","皮相電力パワーピーク需用日付","วันที่มีการใช้พลังงานมากที่สุด"},
            { "Time of Apparent Power Demand Peak","視在功率需量峰值時間","视在功率需量峰值时间","皮相電力パワーピーク需用時間","ความต้องการพลังงานที่เห็นได้ชัดในเวลาสูงสุด"},
            { "Demand Use Intensity","需量使用強度","单位面积需量密度","需用の使用の強さ","ความเข้มของอุปสงค์"},
            { "Energy Use Intensity","能源使用強度","单位面积耗电密度","電量の使用の強さ","ความเข้มของพลังงาน"},
            { "Automatic Active Energy Delivered_1","自動抄表正向實功1","自动抄表正向有功1","自動検針ポジティブ有効電力パワー1","เครื่องอ่านมิเตอร์อัตโนมัติทำงานได้ดี 1"},
            { "Automatic Active Energy Received_1","自動抄表反向實功1","自动抄表反向有功1","自動検針リバース有効電力パワー1","มิเตอร์อัตโนมัติอ่านงานย้อนกลับ 1"},
            { "Automatic Active Energy Delivered_2","自動抄表正向實功2","自动抄表正向有功2","自動検針ポジティブ有効電力パワー2","เครื่องอ่านมิเตอร์อัตโนมัติทำงานได้ดี 2"},
            { "Automatic Active Energy Received_2","自動抄表反向實功2","自动抄表反向有功2","自動検針リバース有効電力パワー2","มิเตอร์อัตโนมัติอ่านงานย้อนกลับ 2"},
            { "Automatic Reactive Energy Delivered_1","自動抄表正向虛功電能1","自动抄表正向无功电能1","自動検針ポジティブ無効電力パワー1","มิเตอร์วัดกำลังอ่านได้แบบเสมือนจริง 1"},
            { "Automatic Reactive Energy Received_1","自動抄表反向虛功電能1","自动抄表反向无功电能1","自動検針リバース無効電力パワー1","มิเตอร์อัตโนมัติอ่านกำลังไฟฟ้าเสมือนจริงแบบย้อนกลับ 1"},
            { "Automatic Reactive Energy Delivered_2","自動抄表正向虛功電能2","自动抄表正向无功电能2","自動検針ポジティブ無効電力パワー2","มิเตอร์วัดกำลังอ่านได้เสมือนจริง 2"},
            { "Automatic Reactive Energy Received_2","自動抄表反向虛功電能2","自动抄表反向无功电能2","自動検針リバース無効電力パワー2","มิเตอร์อัตโนมัติอ่านกำลังเสมือนแบบย้อนกลับ 2"},
            { "Instantaneous Fundamental Wave Active Power Total","瞬時總基波實功率值","瞬时总基波实功率值","瞬間総基本波有効電力パワー","ค่าพลังคลื่นพื้นฐานที่แท้จริงทั้งหมดในทันที"},
            { "Instantaneous Fundamental Wave Active Power A-N","A相瞬時基波實功率值","A相瞬时基波实功率值","位相A瞬時基本波有効電力パワー","เฟสค่าพลังงานพื้นฐานที่ฉับพลัน"},
            { "Instantaneous Fundamental Wave Active Power B-N","B相瞬時基波實功率值","B相瞬时基波实功率值","位相B瞬時基本波有効電力パワー","เฟส B ค่าพลังพื้นฐานแบบทันที"},
            { "Instantaneous Fundamental Wave Active Power C-N","C相瞬時基波實功率值","C相瞬时基波实功率值","位相C瞬時基本波有効電力パワー","เฟส C ค่าพลังงานพื้นฐานแบบทันที"},
            { "Instantaneous Total Fundamental Wave Reactive Power","瞬時總基波虛功率值","瞬时总基波虚功率值","瞬間総基本波無効電力パワー","ค่าพลังคลื่นเสมือนพื้นฐานทั้งหมดในทันที"},
            { "Instantaneous Fundamental Wave Reactive Power A-N","A相瞬時虛基波虛功率值","A相瞬时虚基波虚功率值","位相A瞬時基本波無効電力パワー","เฟสค่าเสมือนเสมือนจริงพื้นฐานแบบทันที"},
            { "Instantaneous Fundamental Wave Reactive Power B-N","B相瞬時虛基波虛功率值","B相瞬时虚基波虚功率值","位相B瞬時基本波無効電力パワー","B ค่าเฟสเสมือนจริงเสมือนค่าพื้นฐาน"},
            { "Instantaneous Fundamental Wave Reactive Power C-N","C相瞬時虛基波虛功率值","C相瞬时虚基波虚功率值","位相C瞬時基本波無効電力パワー","C ค่าเฟสเสมือนจริงเสมือนค่าพลังงานเสมือนจริง"},
            { "Instantaneous Fundamental Wave Apparent Power","瞬時基波視在功率值","瞬时基波视在功率值","瞬間総基本波皮相電力パワー","ค่าพลังงานพื้นฐานที่เห็นได้ชัด"},
            { "Instantaneous Fundamental Wave Apparent Power A-N","A相瞬時基波視在功率值","A相瞬时基波视在功率值","位相A瞬間総基本波皮相電力パワー","เฟสระยะเวลาที่เห็นได้ชัด"},
            { "Instantaneous Fundamental Wave Apparent Power B-N","B相瞬時基波視在功率值","B相瞬时基波视在功率值","位相B瞬間総基本波皮相電力パワー","เฟส B มีค่าพลังงานพื้นฐานที่ชัดเจน"},
            { "Instantaneous Fundamental Wave Apparent Power C-N","C相瞬時基波視在功率值","C相瞬时基波视在功率值","位相C瞬間総基本波皮相電力パワー","เฟส C มีค่าพลังงานพื้นฐานที่ชัดเจน"}
        };

        /// <summary>
        /// Starts empty; each GroupItem pairs a name with an address kept as text.
        /// </summary>
        internal static List<GroupItem> GroupSettingItems = new List<GroupItem>();
        
        internal static bool bDataLogStart = false;
        internal static bool bStopSave = false;
        internal static string MeterDate = "";
        internal static string OPDays = "";
        internal static string OPTimes = "";
        internal static ushort EnergyType = 1;
        internal static string NowPage = "";

        internal static ushort DataLog_address;
        internal static string DataLog_DateTime;
        internal static int cboStartSaveDateSelectIndex;
        internal static int dtpDataLogInterval_Minute;
        internal static int dtpDataLogInterval_Second;
        /// <summary>
        /// Null until a thread is created; a Thread cannot be started again once it has run, so
        /// each new run needs a new instance here.
        /// </summary>
        internal static Thread ThreadSaveDataLog;
        /// <summary>
        /// Null until opened; StreamWriter buffers text, so lines reach the file only after Flush
        /// or Dispose, and disposing it is what releases the file handle.
        /// </summary>
        internal static StreamWriter sw_DataLog;

        /// <summary>
        /// Its 0 equals ImportExportMode.RealTime; because it is an int, comparing it with the enum
        /// needs a cast.
        /// </summary>
        internal static int ImportMode = 0;

        /// <summary>
        /// Values 4 to 8 match MENU_LANGUAGE and the English default 4 of iLanguage; subtracting 4
        /// gives the GroupParameter column and the datalogItems row, e.g. Thai 8 minus 4 is 4 and
        /// English 4 minus 4 is 0.
        /// </summary>
        internal enum Language { English = 4, TraditionalChinese = 5, SimplifiedChinese = 6, Japanese = 7, Thai = 8 }

        internal enum ImportExportMode { RealTime = 0, Import = 1 }

        /// <summary>
        /// Page numbers of DisplayChange that the pages' threads draw on.
        /// </summary>
        internal enum MeterData { THD = 2, Demand = 3 }

        /// <summary>
        /// Meter mode codes; casting MeterMode's default 0 to this enum gives an unnamed value
        /// rather than an error.
        /// </summary>
        internal enum MeterMode_List { Three_Three = 1, Three_Two = 2 }

        /// <summary>
        /// Model codes (register 6) under the names of the measurement pages.
        /// </summary>
        internal enum MeterModel_List { PD4200D = 1, PM2110 = 2, PD4200S = 3, PM2220 = 4, PM2230 = 5, PD4313A = 6, PM7330 = 7, PD8000 = 10, PD4313_PD4323N = 11, PM2540 = 12 }

        /// <summary>
        /// The same model codes under the names of the alarm and group pages; constants, because
        /// they are compared with the ushort MeterModel.
        /// </summary>
        internal static class Driver
        {
            /// <summary>
            /// Being const, these can serve as case labels in a switch on MeterModel; codes 8 and 9
            /// have no name here or in MeterModel_List.
            /// </summary>
            internal const ushort Q_APM320 = 1, PMC340 = 2, Q_APM380 = 3, PMG450 = 4, PMG530 = 5, Q9_PO = 6, APM320_PCPO = 7, C5_3 = 10, PMG450_PO = 11, C5_2S1A = 12;
        }

        internal static bool FirstConnection = true;

        internal static bool FirstDisconnection = false;

        internal static bool ConnectSettingForm_Hide = false;

        internal static bool SetDataLogIntervalError = false;

        internal static bool C520_ErrorMode = false;

        internal static int C520W_ReadHoldingRegistersFailedCount = 0;
        internal static int C520W_ConnectFailedCount = 0;

        internal static string LastStatus = "";

        internal static int ErrorCount = 0;

        internal static bool DataLog_error = false;

        internal static bool DataLog_Save_Finish = false;

        internal static int ProgressBarValue = 100;

        /// <summary>
        /// Non-generic Hashtable: keys and values are object, so readers must cast, and its indexer
        /// returns null for a missing key instead of throwing.
        /// </summary>
        internal static System.Collections.Hashtable htGroupParameter = new System.Collections.Hashtable();


        /// <summary>
        /// Data-log item labels, one row per language (language minus 4) and one column per item.
        /// Column 0 is blank, so items run from 1 to 17, and every row must keep 18 strings, since
        /// rows of a rectangular array have to be equal in length.
        /// </summary>
        internal static string[,] datalogItems = new string[,] {     
            {"", 
                "Phase Voltage", 
                "Line Voltage", 
                "Current",
                "Neutral Current",
                "Power Factor",
                "Displacement Power Factor",
                "Active Power", 
                "Reactive Power", 
                "Apparent Power",
                "Active Energy Delivered",
                "Active Energy Received",
                "Reactive Energy Delivered",
                "Reactive Energy Received",
                "Apparent Energy Delivered",
                "Apparent Energy Received",
                "Voltage THD",
                "Current THD"
            },
            {"", 
                "相電壓", 
                "線電壓", 
                "電流",
                "中性線電流",
                "功率因數",
                "位移功率因數",
                "實功功率", 
                "虛功功率", 
                "視在功率",
                "正向實功電能",
                "反向實功電能",
                "正向虛功電能",
                "反向虛功電能",
                "正向視在電能",
                "反向視在電能",
                "電壓總諧波失真",
                "電流總諧波失真"
            },
            {"", 
                "相电压", 
                "线电压", 
                "电流",
                "中性线电流",
                "功率因数",
                "位移功率因数",
                "实功功率", 
                "虚功功率", 
                "视在功率",
                "正向实功电能",
                "反向实功电能",
                "正向虚功电能",
                "反向虚功电能",
                "正向视在电能",
                "反向视在电能",
                "电压总谐波失真",
                "电流总谐波失真"
            },
            {"", 
                "", 
                "", 
                "",
                "",
                "",
                "",
                "", 
                "", 
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            },
            {"", 
                "แรงดันสายเทียบนิวตรอล", 
                "แรงดันสายเทียบสาย", 
                "กระแสไฟฟ้า",
                "กระแสไฟฟ้าเป็นกลาง",
                "พาวเวอร์แฟกเตอร์",
                "พาวเวอร์แฟกเตอร์การกระจัด",
                "กำลังไฟฟ้าจริง", 
                "กำลังไฟฟ้าเสมือน", 
                "กำลังไฟฟ้าปรากฎ",
                "พลังงานที่ใช้งานได้ถูกจัดส่งแล้ว",
                "พลังงานที่ใช้งานได้รับ",
                "พลังงานปฏิกิริยาส่งแล้ว",
                "ได้รับพลังงานปฏิกิริยา",
                "พลังงานที่เห็นได้ชัด",
                "พลังงานที่เห็นได้",
                "ฮาร์โมนิกโดยรวม",
                "ฮาร์โมนิกกระแส"
            }
        };

        /// <summary>
        /// Same layout as datalogItems, with its first 18 columns identical, plus nine per-phase
        /// voltage and current columns from 18 to 26; an index valid in datalogItems names the same
        /// item here, e.g. 17 is Current THD in both.
        /// </summary>
        internal static string[,] datalogItems_C530 = new string[,] {     
            {"", 
                "Phase Voltage", 
                "Line Voltage", 
                "Current",
                "Neutral Current",
                "Power Factor",
                "Displacement Power Factor",
                "Active Power", 
                "Reactive Power", 
                "Apparent Power",
                "Active Energy Delivered",
                "Active Energy Received",
                "Reactive Energy Delivered",
                "Reactive Energy Received",
                "Apparent Energy Delivered",
                "Apparent Energy Received",
                "Voltage THD",
                "Current THD",
                "A Phase Voltage",
                "B Phase Voltage",
                "C Phase Voltage",
                "AB Line Voltage",
                "BC Line Voltage",
                "CA Line Voltage",
                "A Phase Current",
                "B Phase Current",
                "C Phase Current"
            },
            {"", 
                "相電壓", 
                "線電壓", 
                "電流",
                "中性線電流",
                "功率因數",
                "位移功率因數",
                "實功功率", 
                "虛功功率", 
                "視在功率",
                "正向實功電能",
                "反向實功電能",
                "正向虛功電能",
                "反向虛功電能",
                "正向視在電能",
                "反向視在電能",
                "電壓總諧波失真",
                "電流總諧波失真",
                "A相電壓",
                "B相電壓",
                "C相電壓",
                "AB線電壓",
                "BC線電壓",
                "CA線電壓",
                "A相電流",
                "B相電流",
                "C相電流"
            },
            {"", 
                "相电压", 
                "线电压", 
                "电流",
                "中性线电流",
                "功率因数",
                "位移功率因数",
                "实功功率", 
                "虚功功率", 
                "视在功率",
                "正向实功电能",
                "反向实功电能",
                "正向虚功电能",
                "反向虚功电能",
                "正向视在电能",
                "反向视在电能",
                "电压总谐波失真",
                "电流总谐波失真",
                "A相电压",
                "B相电压",
                "C相电压",
                "AB线电压",
                "BC线电压",
                "CA线电压",
                "A相电流",
                "B相电流",
                "C相电流"
            },
            {"", 
                "", 
                "", 
                "",
                "",
                "",
                "",
                "", 
                "", 
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            },
            {"", 
                "แรงดันสายเทียบนิวตรอล", 
                "แรงดันสายเทียบสาย", 
                "กระแสไฟฟ้า",
                "กระแสไฟฟ้าเป็นกลาง",
                "พาวเวอร์แฟกเตอร์",
                "พาวเวอร์แฟกเตอร์การกระจัด",
                "กำลังไฟฟ้าจริง", 
                "กำลังไฟฟ้าเสมือน", 
                "กำลังไฟฟ้าปรากฎ",
                "พลังงานที่ใช้งานได้ถูกจัดส่งแล้ว",
                "พลังงานที่ใช้งานได้รับ",
                "พลังงานปฏิกิริยาส่งแล้ว",
                "ได้รับพลังงานปฏิกิริยา",
                "พลังงานที่เห็นได้ชัด",
                "พลังงานที่เห็นได้",
                "ฮาร์โมนิกโดยรวม",
                "ฮาร์โมนิกกระแส",
                "A แรงดันเฟส",
                "B แรงดันเฟส",
                "C แรงดันเฟส",
                "AB แรงดันไฟ",
                "BC แรงดันไฟ",
                "CA แรงดันไฟ",
                "A เฟสปัจจุบัน",
                "B เฟสปัจจุบัน",
                "C เฟสปัจจุบัน"
            }
        };

    }

    /// <summary>
    /// Inside namespace DorneVo this class takes precedence over System.Data.DataView from the
    /// file's using System.Data, so Parameter's DataView[] fields are arrays of this class; moving
    /// it out of the namespace would make them resolve to System.Data.DataView instead.
    /// </summary>
    public class DataView
    {

        public int index;
        public string name;
        public string description;
        public string date;
        public string time;
        public double value;
        public string unit;
        public string reg;
        public int type;
        public int count;
        /// <summary>
        /// Starts at -1 while every other int field here starts at 0, so -1 stands apart from the
        /// default of an entry whose status was never set.
        /// </summary>
        public int status = -1;
    }

    /// <summary>
    /// Holds only the first four names of Parameter.strMeterModel, in the same order.
    /// </summary>
    public static class StringList
    {
        public static string[] MeterModel = new string[] { "None", "DPM-C530A", "DPM-C520", "DPM-D520I" };

    }

    /// <summary>
    /// Same 4 to 8 values as Parameter.Language, so a cast between the two keeps the language, e.g.
    /// THAI_LANGUAGE casts to Language.Thai.
    /// </summary>
    public enum MENU_LANGUAGE { ENGLISH_LANGUAGE = 4, TW_LANGUAGE = 5, CH_LANGUAGE = 6, JAPAN_LANGUAGE = 7, THAI_LANGUAGE = 8 }

    public class GroupItem
    {
        public string name;
        /// <summary>
        /// Kept as a string, not a number, so any arithmetic on it needs a parse first.
        /// </summary>
        public string address;
    }
}
