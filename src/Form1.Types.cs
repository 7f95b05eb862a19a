/*
 * Defines the shared types for a WinForms debugging tool for a device that is driven by named
 * commands. The AT_idx enum numbers each command, and CBoxMaxNum sizes two lookup classes from it.
 * CheckBoxCollection and atCBCollection each turn a command name into that enum's slot with a
 * string switch. The first stores a RadioButton per command and the second a callback per command,
 * so one name reaches the same slot in both. A set of nested structs pairs parameter values with
 * the TextBox and ComboBox controls that show them. ControlUpdate queues control changes onto each
 * control's own thread through BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

namespace AS81_DTU_debugger
{
    public partial class Form1 : Form
    {

        #region INIT

        /// <summary>
        /// Members have no explicit values, so each one's number is its position counted from 0.
        /// For example UT_VER is 0, ETH_CH1IP is 22, NET_CSQ is 60 and AT is 66. Both collections
        /// below use these numbers as array slots. Inserting, removing or reordering a member
        /// therefore moves the slot of every later member and changes CBoxMaxNum.
        /// </summary>
        public enum AT_idx
        {
            /// <summary>
            /// 查询版本
            /// </summary>
            UT_VER,
            /// <summary>
            /// 保存参数为设定版本1
            /// </summary>
            UT_CFGSV1,
            /// <summary>
            /// 保存参数为设定版本2
            /// </summary>
            UT_CFGSV2,
            /// <summary>
            /// 保存参数为设定版本3
            /// </summary>
            UT_CFGSV3,
            /// <summary>
            /// 恢复为设定版本2
            /// </summary>
            UT_RECOVERY2,
            /// <summary>
            /// 恢复为设定版本3
            /// </summary>
            UT_RECOVERY3,
            /// <summary>
            /// 串口定义
            /// </summary>
            UART,
            /// <summary>
            /// 查询与设定工作模式
            /// </summary>
            UT_WKMODE,
            /// <summary>
            /// 设置AT参数
            /// </summary>
            UT_ATP,
            /// <summary>
            /// 配置AT命令口令
            /// </summary>
            KEY_AT,
            /// <summary>
            /// HEX指令设置口令（高字节）
            /// </summary>
            KEY_HEXEN,
            /// <summary>
            /// HEX指令设置口令（低字节）
            /// </summary>
            KEY_HEX,
            /// <summary>
            /// 查询IMEI
            /// </summary>
            UT_IMEI,
            /// <summary>
            /// 设置串口DBG转发端口
            /// </summary>
            DBG_OUTPORT,
            /// <summary>
            /// 支持运营商APN
            /// </summary>
            NET_APN,
            /// <summary>
            /// 查询本地IP
            /// </summary>
            ETH_LOCIP,
            /// <summary>
            /// 连接传输协议
            /// </summary>
            ETH_TRANP,
            /// <summary>
            ///  连接使能
            /// </summary>
            ETH_CHEN,
            /// <summary>
            /// 设置OTA平台配置使能
            /// </summary>
            ETH_OTACFGEN,
            /// <summary>
            /// OTA配置数据透传链路心跳包定时器
            /// </summary>
            ETH_OTAHTM,
            /// <summary>
            /// OTA平台配置通信地址
            /// </summary>
            ETH_OTAADDR,
            /// <summary>
            ///  连接协议类型
            /// </summary>
            ETH_CHTP,
            /// <summary>
            ///  IP地址1
            /// </summary>
            ETH_CH1IP,
            /// <summary>
            ///  IP地址2
            /// </summary>
            ETH_CH2IP,
            /// <summary>
            ///  IP地址3
            /// </summary>
            ETH_CH3IP,
            /// <summary>
            ///  IP地址4
            /// </summary>
            ETH_CH4IP,
            /// <summary>
            /// COMCONF (26) and SERNUM (27) have no case in either string indexer below. Their
            /// array slots can't be read or written through those indexers.
            /// </summary>
            COMCONF,
            SERNUM,
            /// <summary>
            /// 启用数据中心连接链路心跳
            /// </summary>
            ETH_HTEN,
            /// <summary>
            /// 数据中心连接链路心跳时间
            /// </summary>
            ETH_HTTM,
            /// <summary>
            /// 心跳包数据
            /// </summary>
            ETH_CH1HTDT,
            /// <summary>
            /// 心跳包数据
            /// </summary>
            ETH_CH2HTDT,
            /// <summary>
            ///  心跳包数据
            /// </summary>
            ETH_CH3HTDT,
            /// <summary>
            /// 心跳包数据
            /// </summary>
            ETH_CH4HTDT,
            /// <summary>
            /// 设备主动注册包使能
            /// </summary>
            ETH_RGEN,
            /// <summary>
            /// 设备主动注册包数据模式
            /// </summary>
            ETH_RGTP,
            /// <summary>
            /// 设备主动注册包数据
            /// </summary>
            ETH_CH1RGDT,
            /// <summary>
            /// 设备主动注册包数据
            /// </summary>
            ETH_CH2RGDT,
            /// <summary>
            /// 设备主动注册包数据
            /// </summary>
            ETH_CH3RGDT,
            /// <summary>
            /// 设备主动注册包数据
            /// </summary>
            ETH_CH4RGDT,
            /// <summary>
            /// ETH_PKTP is 40 and has an indexer case. SEPDAT is 41 and has none, so its slot is
            /// unreachable by name.
            /// </summary>
            ETH_PKTP,
            SEPDAT,
            /// <summary>
            /// 智能存储使能
            /// </summary>
            ETH_STCEN,
            /// <summary>
            /// 无线唤醒及工作方式
            /// </summary>
            ETH_WAKEMD,
            /// <summary>
            /// 唤醒短信口令密钥1
            /// </summary>
            KEY_WAKE1,
            /// <summary>
            /// 唤醒短信口令密钥2
            /// </summary>
            KEY_WAKE2,
            /// <summary>
            /// 唤醒短信口令密钥3
            /// </summary>
            KEY_WAKE3,
            /// <summary>
            /// 唤醒短信口令密钥4
            /// </summary>
            KEY_WAKE4,
            /// <summary>
            /// 智能存储时间
            /// </summary>
            ETH_STCTM,
            /// <summary>
            /// 传输打包复位使能
            /// </summary>
            ETH_PACTEN,
            /// <summary>
            /// 管理员号码设置
            /// </summary>
            SMS_ADMTEL,
            /// <summary>
            /// 删除指定号码
            /// </summary>
            SMS_ADMDEL,
            /// <summary>
            /// KEY_DATA is 52. The indexers accept it even though it carries no doc comment here.
            /// </summary>
            KEY_DATA,
            /// <summary>
            /// 配置&查询TCP/UDP连接的发送超时计次
            /// </summary>
            ETH_MBT,
            /// <summary>
            /// 模块流控
            /// </summary>
            ETH_FLOW,
            /// <summary>
            /// 访问HTTP地址
            /// </summary>
            HTTP_URL,
            /// <summary>
            /// HTTP数据模式
            /// </summary>
            HTTP_REQ,
            /// <summary>
            /// RESET (57) and SAVEPM (58) have no case in either indexer. Looking up either name
            /// throws.
            /// </summary>
            RESET,
            SAVEPM,
            /// <summary>
            /// 读取模块当前经纬度信息
            /// </summary>
            NET_LOCATION,
            /// <summary>
            /// 查询信号质量
            /// </summary>
            NET_CSQ,
            /// <summary>
            /// 清除模块内缓存短信
            /// </summary>
            SMS_DEL,
            /// <summary>
            /// 配置查询SIM校验
            /// </summary>
            HW_SIMCK,
            /// <summary>
            /// 查询网络注册
            /// </summary>
            NET_CREG,
            /// <summary>
            /// 建立OTA
            /// </summary>
            ETH_OTACONN,
            /// <summary>
            /// 断开OTA
            /// </summary>
            ETH_OTADISC,
            /// <summary>
            /// 普通AT指令
            /// </summary>
            AT,
            /// <summary>
            /// AT_end is 67, one past AT and equal to CBoxMaxNum. Neither indexer has a case for
            /// it, and as an index it would fall just outside the 67-slot arrays.
            /// </summary>
            AT_end
        }
        /// <summary>
        /// 按 AT_idx 编号的集合的大小，最大编号为 AT。
        /// </summary>
        public const int CBoxMaxNum = (int)AT_idx.AT + 1;
        /// <summary>
        /// These private delegate types fix only a signature. Any method or anonymous method
        /// assigned to one must take exactly the listed parameters and return nothing.
        /// </summary>
        private delegate void protocolTranStepsType();
        private delegate void passthoughStepsType(TabPage tpage);
        private delegate void UARTRXCBType();
        private delegate void prgbarUpdate(ProgressBar c, int step);
        /// <summary>
        /// Holds three string values next to the three controls that show them. Because this is a
        /// struct, assigning it copies its fields. Changing a field of a copy leaves the original
        /// unchanged, though both copies still point at the same control objects.
        /// </summary>
        public struct NET_APNpmType
        {
            public string NET_APN;
            public string user;
            public string pwd;

            /// <summary>
            /// The APN uses a ComboBox while user and password use TextBox controls. Code that
            /// reads or writes these must handle the two control types separately.
            /// </summary>
            public ComboBox cNET_APN;
            public TextBox cuser;
            public TextBox cpwd;
        }
        /// <summary>
        /// A private struct of parallel arrays: two int arrays plus four arrays of controls. As
        /// struct fields they start as null, so each array must be allocated before any element is
        /// used.
        /// </summary>
        struct sockType
        {
            public int[] onoff;
            public int[] swtu;
            public ComboBox[] conoff;
            public ComboBox[] cswtu;
            public TextBox[] cip;
            public TextBox[] ccom;
        }
        /// <summary>
        /// Holds only controls and no stored values, so the current settings are whatever the
        /// controls show. Each array is null until assigned.
        /// </summary>
        public struct hrtpmType
        {
            public ComboBox[] en;
            public TextBox[] tim;
            public TextBox[] data;
        }
        /// <summary>
        /// Like the heartbeat struct above, it holds controls only. Enable and mode use ComboBox
        /// arrays and data uses a TextBox array, each null until allocated.
        /// </summary>
        public struct regpmType
        {
            public ComboBox[] en;
            public ComboBox[] mode;
            public TextBox[] data;
        }

        /// <summary>
        /// Groups four control arrays, three of them different control types. Nothing ties their
        /// lengths together, so code walking them in step has to keep the lengths matched itself.
        /// </summary>
        public struct shortconnpmType
        {
            public ComboBox[] en;
            public ComboBox[] wmode;
            public TextBox[] key;
            public TextBox[] tim;
        }
        /// <summary>
        /// Mixes stored values (three ints, a bool flag and an int) with the controls that edit
        /// them. cpk is an array of TextBoxes, while the flag and its value each have one control.
        /// Nothing here keeps the fields and controls in step, so every change has to be copied one
        /// way or the other by the code that uses them.
        /// </summary>
        public struct pakpmType
        {
            public int pklen;
            public int pktim;
            public int ramtim;
            public bool ifsep;
            public int sep;

            public TextBox[] cpk;
            public ComboBox cifsep;
            public TextBox csep;
        }
        /// <summary>
        /// Four int settings, each paired with a TextBox whose name adds a leading c. The ints
        /// default to 0 and the controls to null until assigned.
        /// </summary>
        public struct connpmType
        {
            public int csq;
            public int reconntim;
            public int retran;
            public int outtim;

            public TextBox ccsq;
            public TextBox creconntim;
            public TextBox cretran;
            public TextBox couttim;
        }
        /// <summary>
        /// Holds controls only: a TextBox for the address and a ComboBox for the request choice.
        /// </summary>
        public struct httppmType
        {
            public TextBox url;
            public ComboBox rq;
        }
        /// <summary>
        /// A private struct that keeps each serial setting twice, once as an int and once as a
        /// string. Updating one form doesn't touch the other. Only the baud field has a control
        /// array.
        /// </summary>
        struct uartpmType
        {
            public int baud;
            public int data;
            public int stop;
            public int party;

            public string sbaud;
            public string sdata;
            public string sstop;
            public string sparty;

            public ComboBox[] cbaud;

        }
        /// <summary>
        /// Tracks the state of one serial exchange. The bools start false and the counters and
        /// indexes start at 0, matching a fresh struct. uart_rx_buff is null until a buffer is
        /// assigned, so code that writes received bytes into it must allocate it first.
        /// </summary>
        public struct uartType
        {
            public bool uart_rx_cmd_end;
            public bool uart_rx_cmd_timeout;
            public int startidx;
            public int rxcnt;
            public int txcnt;
            public byte[] uart_rx_buff;
            public int rxfinish;
            public int uart_tx_time_pace;
            public int uart_tx_timeout;
            public bool uart_tx_done;
        }
        /// <summary>
        /// Progress bookkeeping: steps and nstep are whole counts, while nowstep and eachstep are
        /// doubles. This lets a position built from a step size keep its fractional part rather
        /// than losing it to integer truncation.
        /// </summary>
        public struct progressBarUpdateType
        {
            public int steps;

            public int nstep;
            public double nowstep;
            public double eachstep;
        }
        /// <summary>
        /// A private enum with implicit values from HexCmd_test at 0 up to HexCmd_end. Like AT_idx,
        /// adding or reordering members renumbers every later member.
        /// </summary>
        enum swcmdType
        {
            HexCmd_test,
            HexCmd_ATreshow,
            HexCmd_AThvpwd,
            HexCmd_ATpwd,
            HexCmd_HEXhvpwd,
            HexCmd_HEXpwd,
            HexCmd_debug,
            HexCmd_uartbaud,
            HexCmd_uartdat,
            HexCmd_uartstop,
            HexCmd_uartparty,
            HexCmd_imei,
            HexCmd_NET_APNa,
            HexCmd_NET_APNu,
            HexCmd_NET_APNp,
            HexCmd_ownip,
            HexCmd_onlinecsq,
            HexCmd_reconntm,
            HexCmd_retranstms,
            HexCmd_dataouttm,
            HexCmd_ETH_CHENA,
            HexCmd_ETH_CHENB,
            HexCmd_ETH_CHENC,
            HexCmd_ETH_CHEND,
            HexCmd_ETH_CHENcld,
            HexCmd_cfgip,
            HexCmd_cfgcom,
            HexCmd_swtcpudpA,
            HexCmd_swtcpudpB,
            HexCmd_swtcpudpC,
            HexCmd_swtcpudpD,
            HexCmd_ipaddrA,
            HexCmd_ipaddrB,
            HexCmd_ipaddrC,
            HexCmd_ipaddrD,
            HexCmd_comA,
            HexCmd_comB,
            HexCmd_comC,
            HexCmd_comD,
            HexCmd_hrtenA,
            HexCmd_hrtenB,
            HexCmd_hrtenC,
            HexCmd_hrtenD,
            HexCmd_hrttmA,
            HexCmd_hrttmB,
            HexCmd_hrttmC,
            HexCmd_hrttmD,
            HexCmd_hrtdtA,
            HexCmd_hrtdtB,
            HexCmd_hrtdtC,
            HexCmd_hrtdtD,
            HexCmd_hrtcldtm,
            HexCmd_regenA,
            HexCmd_regenB,
            HexCmd_regenC,
            HexCmd_regenD,
            HexCmd_regmodeA,
            HexCmd_regmodeB,
            HexCmd_regmodeC,
            HexCmd_regmodeD,
            HexCmd_regdtA,
            HexCmd_regdtB,
            HexCmd_regdtC,
            HexCmd_regdtD,
            HexCmd_umaxlen,
            HexCmd_upaktime,
            HexCmd_cachtm,
            HexCmd_separatoren,
            HexCmd_separator,
            HexCmd_shortcnenA,
            HexCmd_shortcnenB,
            HexCmd_shortcnenC,
            HexCmd_shortcnenD,
            HexCmd_wakemodeA,
            HexCmd_wakemodeB,
            HexCmd_wakemodeC,
            HexCmd_wakemodeD,
            HexCmd_smswakekyA,
            HexCmd_smswakekyB,
            HexCmd_smswakekyC,
            HexCmd_smswakekyD,
            HexCmd_shortcntmA,
            HexCmd_shortcntmB,
            HexCmd_shortcntmC,
            HexCmd_shortcntmD,
            HexCmd_enpact,
            HexCmd_ensecret,
            HexCmd_sercetval,
            HexCmd_modbusmode,
            HexCmd_adminnuminq,
            HexCmd_adminnumadd,
            HexCmd_adminnumdel,
            HexCmd_flowup,
            HexCmd_flowdown,
            HexCmd_restart,
            HexCmd_UT_RECOVERY3,
            HexCmd_savepara,
            HexCmd_saveasdef,
            HexCmd_Positing,
            HexCmd_Signal,
            HexCmd_simcheck,
            HexCmd_creg,
            HexCmd_linkstaA,
            HexCmd_linkstaB,
            HexCmd_linkstaC,
            HexCmd_linkstaD,
            /// <summary>
            /// HexCmd_end is 106, which equals the number of members before it. Code can therefore
            /// use it as a count or as an exclusive loop bound.
            /// </summary>
            HexCmd_end
        }

        #endregion
    }

    /// <summary>
    /// 命令
    /// </summary>
    internal class CheckBoxCollection
    {
        /// <summary>
        /// Holds one slot per AT_idx value (67 in all), and every slot starts null. A name whose
        /// button was never assigned returns null from the getter rather than throwing.
        /// </summary>
        private RadioButton[] items = new RadioButton[Form1.CBoxMaxNum];
        /// <summary>
        /// Looks up a command by its exact enum member name. The switch compares strings ordinally
        /// and case-sensitively, so "ut_ver" or " UT_VER" fails. A null index also reaches the
        /// default branch.
        /// </summary>
        public RadioButton this[string index]
        {
            get
            {

                // Has 62 cases, covering every AT_idx member except COMCONF, SERNUM, SEPDAT,
                // RESET, SAVEPM and AT_end. Example trace: this["ETH_CH2IP"] matches its case and
                // returns items[23]. this["SEPDAT"] falls to the default branch.
                switch (index)
                {
                    #region
                    case "UT_VER":
                        return items[(int)Form1.AT_idx.UT_VER];
                    case "UT_CFGSV1":
                        return items[(int)Form1.AT_idx.UT_CFGSV1];
                    case "UT_CFGSV2":
                        return items[(int)Form1.AT_idx.UT_CFGSV2];
                    case "UT_CFGSV3":
                        return items[(int)Form1.AT_idx.UT_CFGSV3];
                    case "UT_RECOVERY2":
                        return items[(int)Form1.AT_idx.UT_RECOVERY2];
                    case "UT_RECOVERY3":
                        return items[(int)Form1.AT_idx.UT_RECOVERY3];
                    case "UART":
                        return items[(int)Form1.AT_idx.UART];
                    case "ETH_LOCIP":
                        return items[(int)Form1.AT_idx.ETH_LOCIP];
                    case "NET_APN":
                        return items[(int)Form1.AT_idx.NET_APN];
                    case "ETH_CHEN":
                        return items[(int)Form1.AT_idx.ETH_CHEN];
                    case "ETH_CHTP":
                        return items[(int)Form1.AT_idx.ETH_CHTP];
                    case "ETH_CH1IP":
                        return items[(int)Form1.AT_idx.ETH_CH1IP];
                    case "ETH_CH2IP":
                        return items[(int)Form1.AT_idx.ETH_CH2IP];
                    case "ETH_CH3IP":
                        return items[(int)Form1.AT_idx.ETH_CH3IP];
                    case "ETH_CH4IP":
                        return items[(int)Form1.AT_idx.ETH_CH4IP];
                    case "ETH_OTACFGEN":
                        return items[(int)Form1.AT_idx.ETH_OTACFGEN];
                    case "ETH_OTAADDR":
                        return items[(int)Form1.AT_idx.ETH_OTAADDR];
                    case "HTTP_URL":
                        return items[(int)Form1.AT_idx.HTTP_URL];
                    case "HTTP_REQ":
                        return items[(int)Form1.AT_idx.HTTP_REQ];
                    case "ETH_OTACONN":
                        return items[(int)Form1.AT_idx.ETH_OTACONN];
                    case "ETH_OTADISC":
                        return items[(int)Form1.AT_idx.ETH_OTADISC];
                    case "NET_CREG":
                        return items[(int)Form1.AT_idx.NET_CREG];
                    case "ETH_STCEN":
                        return items[(int)Form1.AT_idx.ETH_STCEN];
                    case "ETH_STCTM":
                        return items[(int)Form1.AT_idx.ETH_STCTM];
                    case "ETH_WAKEMD":
                        return items[(int)Form1.AT_idx.ETH_WAKEMD];
                    case "KEY_WAKE1":
                        return items[(int)Form1.AT_idx.KEY_WAKE1];
                    case "KEY_WAKE2":
                        return items[(int)Form1.AT_idx.KEY_WAKE2];
                    case "KEY_WAKE3":
                        return items[(int)Form1.AT_idx.KEY_WAKE3];
                    case "KEY_WAKE4":
                        return items[(int)Form1.AT_idx.KEY_WAKE4];
                    case "ETH_HTEN":
                        return items[(int)Form1.AT_idx.ETH_HTEN];
                    case "ETH_HTTM":
                        return items[(int)Form1.AT_idx.ETH_HTTM];
                    case "ETH_OTAHTM":
                        return items[(int)Form1.AT_idx.ETH_OTAHTM];
                    case "ETH_CH1HTDT":
                        return items[(int)Form1.AT_idx.ETH_CH1HTDT];
                    case "ETH_CH2HTDT":
                        return items[(int)Form1.AT_idx.ETH_CH2HTDT];
                    case "ETH_CH3HTDT":
                        return items[(int)Form1.AT_idx.ETH_CH3HTDT];
                    case "ETH_CH4HTDT":
                        return items[(int)Form1.AT_idx.ETH_CH4HTDT];
                    case "ETH_RGEN":
                        return items[(int)Form1.AT_idx.ETH_RGEN];
                    case "ETH_RGTP":
                        return items[(int)Form1.AT_idx.ETH_RGTP];
                    case "ETH_CH1RGDT":
                        return items[(int)Form1.AT_idx.ETH_CH1RGDT];
                    case "ETH_CH2RGDT":
                        return items[(int)Form1.AT_idx.ETH_CH2RGDT];
                    case "ETH_CH3RGDT":
                        return items[(int)Form1.AT_idx.ETH_CH3RGDT];
                    case "ETH_CH4RGDT":
                        return items[(int)Form1.AT_idx.ETH_CH4RGDT];
                    case "UT_ATP":
                        return items[(int)Form1.AT_idx.UT_ATP];
                    case "KEY_AT":
                        return items[(int)Form1.AT_idx.KEY_AT];
                    case "KEY_HEXEN":
                        return items[(int)Form1.AT_idx.KEY_HEXEN];
                    case "KEY_HEX":
                        return items[(int)Form1.AT_idx.KEY_HEX];
                    case "SMS_ADMTEL":
                        return items[(int)Form1.AT_idx.SMS_ADMTEL];
                    case "SMS_ADMDEL":
                        return items[(int)Form1.AT_idx.SMS_ADMDEL];
                    case "AT":
                        return items[(int)Form1.AT_idx.AT];
                    case "NET_CSQ":
                        return items[(int)Form1.AT_idx.NET_CSQ];
                    case "UT_IMEI":
                        return items[(int)Form1.AT_idx.UT_IMEI];
                    case "UT_WKMODE":
                        return items[(int)Form1.AT_idx.UT_WKMODE];
                    case "ETH_TRANP":
                        return items[(int)Form1.AT_idx.ETH_TRANP];
                    case "ETH_PKTP":
                        return items[(int)Form1.AT_idx.ETH_PKTP];
                    case "ETH_MBT":
                        return items[(int)Form1.AT_idx.ETH_MBT];
                    case "KEY_DATA":
                        return items[(int)Form1.AT_idx.KEY_DATA];
                    case "ETH_FLOW":
                        return items[(int)Form1.AT_idx.ETH_FLOW];
                    case "NET_LOCATION":
                        return items[(int)Form1.AT_idx.NET_LOCATION];
                    case "SMS_DEL":
                        return items[(int)Form1.AT_idx.SMS_DEL];
                    case "HW_SIMCK":
                        return items[(int)Form1.AT_idx.HW_SIMCK];
                    case "DBG_OUTPORT":
                        return items[(int)Form1.AT_idx.DBG_OUTPORT];
                    case "ETH_PACTEN":
                        return items[(int)Form1.AT_idx.ETH_PACTEN];
                    // The exception message is the literal word "index", not the name that was
                    // passed. It is thrown before any array access, so a bad name never reads a
                    // slot.
                    default:
                        throw new IndexOutOfRangeException("index");
                        #endregion
                }
            }
            set
            {
                // Accepts the same 62 names as the getter, so a name readable here is also
                // writable. Storing null clears a slot, and storing under a name that already
                // holds a button replaces it. Example: this["AT"] = rb writes items[66].
                switch (index)
                {
                    #region
                    case "UT_VER":
                        items[(int)Form1.AT_idx.UT_VER] = value;
                        break;
                    case "UT_CFGSV1":
                        items[(int)Form1.AT_idx.UT_CFGSV1] = value;
                        break;
                    case "UT_CFGSV2":
                        items[(int)Form1.AT_idx.UT_CFGSV2] = value;
                        break;
                    case "UT_CFGSV3":
                        items[(int)Form1.AT_idx.UT_CFGSV3] = value;
                        break;
                    case "UT_RECOVERY2":
                        items[(int)Form1.AT_idx.UT_RECOVERY2] = value;
                        break;
                    case "UT_RECOVERY3":
                        items[(int)Form1.AT_idx.UT_RECOVERY3] = value;
                        break;
                    case "UART":
                        items[(int)Form1.AT_idx.UART] = value;
                        break;
                    case "ETH_LOCIP":
                        items[(int)Form1.AT_idx.ETH_LOCIP] = value;
                        break;
                    case "NET_APN":
                        items[(int)Form1.AT_idx.NET_APN] = value;
                        break;
                    case "ETH_CHEN":
                        items[(int)Form1.AT_idx.ETH_CHEN] = value;
                        break;
                    case "ETH_CHTP":
                        items[(int)Form1.AT_idx.ETH_CHTP] = value;
                        break;
                    case "ETH_CH1IP":
                        items[(int)Form1.AT_idx.ETH_CH1IP] = value;
                        break;
                    case "ETH_CH2IP":
                        items[(int)Form1.AT_idx.ETH_CH2IP] = value;
                        break;
                    case "ETH_CH3IP":
                        items[(int)Form1.AT_idx.ETH_CH3IP] = value;
                        break;
                    case "ETH_CH4IP":
                        items[(int)Form1.AT_idx.ETH_CH4IP] = value;
                        break;
                    case "ETH_OTACFGEN":
                        items[(int)Form1.AT_idx.ETH_OTACFGEN] = value;
                        break;
                    case "ETH_OTAADDR":
                        items[(int)Form1.AT_idx.ETH_OTAADDR] = value;
                        break;
                    case "HTTP_URL":
                        items[(int)Form1.AT_idx.HTTP_URL] = value;
                        break;
                    case "HTTP_REQ":
                        items[(int)Form1.AT_idx.HTTP_REQ] = value;
                        break;
                    case "ETH_OTACONN":
                        items[(int)Form1.AT_idx.ETH_OTACONN] = value;
                        break;
                    case "ETH_OTADISC":
                        items[(int)Form1.AT_idx.ETH_OTADISC] = value;
                        break;
                    case "NET_CREG":
                        items[(int)Form1.AT_idx.NET_CREG] = value;
                        break;
                    case "ETH_STCEN":
                        items[(int)Form1.AT_idx.ETH_STCEN] = value;
                        break;
                    case "ETH_STCTM":
                        items[(int)Form1.AT_idx.ETH_STCTM] = value;
                        break;
                    case "ETH_WAKEMD":
                        items[(int)Form1.AT_idx.ETH_WAKEMD] = value;
                        break;
                    case "KEY_WAKE1":
                        items[(int)Form1.AT_idx.KEY_WAKE1] = value;
                        break;
                    case "KEY_WAKE2":
                        items[(int)Form1.AT_idx.KEY_WAKE2] = value;
                        break;
                    case "KEY_WAKE3":
                        items[(int)Form1.AT_idx.KEY_WAKE3] = value;
                        break;
                    case "KEY_WAKE4":
                        items[(int)Form1.AT_idx.KEY_WAKE4] = value;
                        break;
                    case "ETH_HTEN":
                        items[(int)Form1.AT_idx.ETH_HTEN] = value;
                        break;
                    case "ETH_HTTM":
                        items[(int)Form1.AT_idx.ETH_HTTM] = value;
                        break;
                    case "ETH_OTAHTM":
                        items[(int)Form1.AT_idx.ETH_OTAHTM] = value;
                        break;
                    case "ETH_CH1HTDT":
                        items[(int)Form1.AT_idx.ETH_CH1HTDT] = value;
                        break;
                    case "ETH_CH2HTDT":
                        items[(int)Form1.AT_idx.ETH_CH2HTDT] = value;
                        break;
                    case "ETH_CH3HTDT":
                        items[(int)Form1.AT_idx.ETH_CH3HTDT] = value;
                        break;
                    case "ETH_CH4HTDT":
                        items[(int)Form1.AT_idx.ETH_CH4HTDT] = value;
                        break;
                    case "ETH_RGEN":
                        items[(int)Form1.AT_idx.ETH_RGEN] = value;
                        break;
                    case "ETH_RGTP":
                        items[(int)Form1.AT_idx.ETH_RGTP] = value;
                        break;
                    case "ETH_CH1RGDT":
                        items[(int)Form1.AT_idx.ETH_CH1RGDT] = value;
                        break;
                    case "ETH_CH2RGDT":
                        items[(int)Form1.AT_idx.ETH_CH2RGDT] = value;
                        break;
                    case "ETH_CH3RGDT":
                        items[(int)Form1.AT_idx.ETH_CH3RGDT] = value;
                        break;
                    case "ETH_CH4RGDT":
                        items[(int)Form1.AT_idx.ETH_CH4RGDT] = value;
                        break;
                    case "UT_ATP":
                        items[(int)Form1.AT_idx.UT_ATP] = value;
                        break;
                    case "KEY_AT":
                        items[(int)Form1.AT_idx.KEY_AT] = value;
                        break;
                    case "KEY_HEXEN":
                        items[(int)Form1.AT_idx.KEY_HEXEN] = value;
                        break;
                    case "KEY_HEX":
                        items[(int)Form1.AT_idx.KEY_HEX] = value;
                        break;
                    case "SMS_ADMTEL":
                        items[(int)Form1.AT_idx.SMS_ADMTEL] = value;
                        break;
                    case "SMS_ADMDEL":
                        items[(int)Form1.AT_idx.SMS_ADMDEL] = value;
                        break;
                    case "AT":
                        items[(int)Form1.AT_idx.AT] = value;
                        break;
                    case "NET_CSQ":
                        items[(int)Form1.AT_idx.NET_CSQ] = value;
                        break;
                    case "UT_IMEI":
                        items[(int)Form1.AT_idx.UT_IMEI] = value;
                        break;
                    case "UT_WKMODE":
                        items[(int)Form1.AT_idx.UT_WKMODE] = value;
                        break;
                    case "ETH_TRANP":
                        items[(int)Form1.AT_idx.ETH_TRANP] = value;
                        break;
                    case "ETH_PKTP":
                        items[(int)Form1.AT_idx.ETH_PKTP] = value;
                        break;
                    case "ETH_MBT":
                        items[(int)Form1.AT_idx.ETH_MBT] = value;
                        break;
                    case "KEY_DATA":
                        items[(int)Form1.AT_idx.KEY_DATA] = value;
                        break;
                    case "ETH_FLOW":
                        items[(int)Form1.AT_idx.ETH_FLOW] = value;
                        break;
                    case "NET_LOCATION":
                        items[(int)Form1.AT_idx.NET_LOCATION] = value;
                        break;
                    case "SMS_DEL":
                        items[(int)Form1.AT_idx.SMS_DEL] = value;
                        break;
                    case "HW_SIMCK":
                        items[(int)Form1.AT_idx.HW_SIMCK] = value;
                        break;
                    case "DBG_OUTPORT":
                        items[(int)Form1.AT_idx.DBG_OUTPORT] = value;
                        break;
                    case "ETH_PACTEN":
                        items[(int)Form1.AT_idx.ETH_PACTEN] = value;
                        break;
                    // An unknown name throws before any slot is written, so a failed assignment
                    // leaves the array unchanged.
                    default:
                        throw new IndexOutOfRangeException("index");
                        #endregion
                }
            }
        }
    }

    /// <summary>
    /// 参数
    /// </summary>
    internal class atCBCollection
    {
        /// <summary>
        /// Callback shape for a command: an int kind and the command text. Every delegate stored in
        /// the collection must match it.
        /// </summary>
        public delegate void ATCBType(int Cmdkind, string cmd);
        /// <summary>
        /// All 67 slots start null. A caller that invokes the getter's result without a null check
        /// gets a NullReferenceException for any command whose callback was never set.
        /// </summary>
        private ATCBType[] items = new ATCBType[Form1.CBoxMaxNum];
        /// <summary>
        /// Uses the same 62 names and slots as CheckBoxCollection, so one name maps to the same
        /// AT_idx slot in both. The setter uses plain assignment and does not combine delegates.
        /// Registering twice under one name keeps only the second callback, though a multicast
        /// delegate built by the caller is stored as it is.
        /// </summary>
        public ATCBType this[string index]
        {
            get
            {
                // Example trace: this["NET_CSQ"] returns items[60], and this["SERNUM"] reaches the
                // default branch and throws IndexOutOfRangeException. The lookup is exact and
                // case-sensitive.
                switch (index)
                {
                    #region
                    case "UT_VER":
                        return this.items[(int)Form1.AT_idx.UT_VER];
                    case "UT_CFGSV1":
                        return this.items[(int)Form1.AT_idx.UT_CFGSV1];
                    case "UT_CFGSV2":
                        return this.items[(int)Form1.AT_idx.UT_CFGSV2];
                    case "UT_CFGSV3":
                        return this.items[(int)Form1.AT_idx.UT_CFGSV3];
                    case "UT_RECOVERY2":
                        return this.items[(int)Form1.AT_idx.UT_RECOVERY2];
                    case "UT_RECOVERY3":
                        return this.items[(int)Form1.AT_idx.UT_RECOVERY3];
                    case "UART":
                        return this.items[(int)Form1.AT_idx.UART];
                    case "ETH_LOCIP":
                        return this.items[(int)Form1.AT_idx.ETH_LOCIP];
                    case "NET_APN":
                        return this.items[(int)Form1.AT_idx.NET_APN];
                    case "ETH_CHEN":
                        return this.items[(int)Form1.AT_idx.ETH_CHEN];
                    case "ETH_CHTP":
                        return this.items[(int)Form1.AT_idx.ETH_CHTP];
                    case "ETH_CH1IP":
                        return this.items[(int)Form1.AT_idx.ETH_CH1IP];
                    case "ETH_CH2IP":
                        return this.items[(int)Form1.AT_idx.ETH_CH2IP];
                    case "ETH_CH3IP":
                        return this.items[(int)Form1.AT_idx.ETH_CH3IP];
                    case "ETH_CH4IP":
                        return this.items[(int)Form1.AT_idx.ETH_CH4IP];
                    case "ETH_OTACFGEN":
                        return this.items[(int)Form1.AT_idx.ETH_OTACFGEN];
                    case "ETH_OTAADDR":
                        return this.items[(int)Form1.AT_idx.ETH_OTAADDR];
                    case "HTTP_URL":
                        return this.items[(int)Form1.AT_idx.HTTP_URL];
                    case "HTTP_REQ":
                        return this.items[(int)Form1.AT_idx.HTTP_REQ];
                    case "ETH_OTACONN":
                        return this.items[(int)Form1.AT_idx.ETH_OTACONN];
                    case "ETH_OTADISC":
                        return this.items[(int)Form1.AT_idx.ETH_OTADISC];
                    case "NET_CREG":
                        return this.items[(int)Form1.AT_idx.NET_CREG];
                    case "ETH_STCEN":
                        return this.items[(int)Form1.AT_idx.ETH_STCEN];
                    case "ETH_STCTM":
                        return this.items[(int)Form1.AT_idx.ETH_STCTM];
                    case "ETH_WAKEMD":
                        return this.items[(int)Form1.AT_idx.ETH_WAKEMD];
                    case "KEY_WAKE1":
                        return this.items[(int)Form1.AT_idx.KEY_WAKE1];
                    case "KEY_WAKE2":
                        return this.items[(int)Form1.AT_idx.KEY_WAKE2];
                    case "KEY_WAKE3":
                        return this.items[(int)Form1.AT_idx.KEY_WAKE3];
                    case "KEY_WAKE4":
                        return this.items[(int)Form1.AT_idx.KEY_WAKE4];
                    case "ETH_HTEN":
                        return this.items[(int)Form1.AT_idx.ETH_HTEN];
                    case "ETH_HTTM":
                        return this.items[(int)Form1.AT_idx.ETH_HTTM];
                    case "ETH_OTAHTM":
                        return this.items[(int)Form1.AT_idx.ETH_OTAHTM];
                    case "ETH_CH1HTDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH1HTDT];
                    case "ETH_CH2HTDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH2HTDT];
                    case "ETH_CH3HTDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH3HTDT];
                    case "ETH_CH4HTDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH4HTDT];
                    case "ETH_RGEN":
                        return this.items[(int)Form1.AT_idx.ETH_RGEN];
                    case "ETH_RGTP":
                        return this.items[(int)Form1.AT_idx.ETH_RGTP];
                    case "ETH_CH1RGDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH1RGDT];
                    case "ETH_CH2RGDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH2RGDT];
                    case "ETH_CH3RGDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH3RGDT];
                    case "ETH_CH4RGDT":
                        return this.items[(int)Form1.AT_idx.ETH_CH4RGDT];
                    case "UT_ATP":
                        return this.items[(int)Form1.AT_idx.UT_ATP];
                    case "KEY_AT":
                        return this.items[(int)Form1.AT_idx.KEY_AT];
                    case "KEY_HEXEN":
                        return this.items[(int)Form1.AT_idx.KEY_HEXEN];
                    case "KEY_HEX":
                        return this.items[(int)Form1.AT_idx.KEY_HEX];
                    case "SMS_ADMTEL":
                        return this.items[(int)Form1.AT_idx.SMS_ADMTEL];
                    case "SMS_ADMDEL":
                        return this.items[(int)Form1.AT_idx.SMS_ADMDEL];
                    case "AT":
                        return this.items[(int)Form1.AT_idx.AT];
                    case "NET_CSQ":
                        return this.items[(int)Form1.AT_idx.NET_CSQ];
                    case "UT_IMEI":
                        return this.items[(int)Form1.AT_idx.UT_IMEI];
                    case "UT_WKMODE":
                        return this.items[(int)Form1.AT_idx.UT_WKMODE];
                    case "ETH_TRANP":
                        return this.items[(int)Form1.AT_idx.ETH_TRANP];
                    case "ETH_PKTP":
                        return this.items[(int)Form1.AT_idx.ETH_PKTP];
                    case "ETH_MBT":
                        return this.items[(int)Form1.AT_idx.ETH_MBT];
                    case "KEY_DATA":
                        return this.items[(int)Form1.AT_idx.KEY_DATA];
                    case "ETH_FLOW":
                        return this.items[(int)Form1.AT_idx.ETH_FLOW];
                    case "NET_LOCATION":
                        return this.items[(int)Form1.AT_idx.NET_LOCATION];
                    case "SMS_DEL":
                        return this.items[(int)Form1.AT_idx.SMS_DEL];
                    case "HW_SIMCK":
                        return this.items[(int)Form1.AT_idx.HW_SIMCK];
                    case "DBG_OUTPORT":
                        return this.items[(int)Form1.AT_idx.DBG_OUTPORT];
                    case "ETH_PACTEN":
                        return this.items[(int)Form1.AT_idx.ETH_PACTEN];
                    default:
                        throw new IndexOutOfRangeException("index");
                        #endregion
                }
            }
            set
            {
                // Example trace: this["HW_SIMCK"] = cb stores cb in items[62]. Any unlisted or
                // null name throws before anything is written.
                switch (index)
                {
                    #region
                    case "UT_VER":
                        this.items[(int)Form1.AT_idx.UT_VER] = value;
                        break;
                    case "UT_CFGSV1":
                        this.items[(int)Form1.AT_idx.UT_CFGSV1] = value;
                        break;
                    case "UT_CFGSV2":
                        this.items[(int)Form1.AT_idx.UT_CFGSV2] = value;
                        break;
                    case "UT_CFGSV3":
                        this.items[(int)Form1.AT_idx.UT_CFGSV3] = value;
                        break;
                    case "UT_RECOVERY2":
                        this.items[(int)Form1.AT_idx.UT_RECOVERY2] = value;
                        break;
                    case "UT_RECOVERY3":
                        this.items[(int)Form1.AT_idx.UT_RECOVERY3] = value;
                        break;
                    case "UART":
                        this.items[(int)Form1.AT_idx.UART] = value;
                        break;
                    case "ETH_LOCIP":
                        this.items[(int)Form1.AT_idx.ETH_LOCIP] = value;
                        break;
                    case "NET_APN":
                        this.items[(int)Form1.AT_idx.NET_APN] = value;
                        break;
                    case "ETH_CHEN":
                        this.items[(int)Form1.AT_idx.ETH_CHEN] = value;
                        break;
                    case "ETH_CHTP":
                        this.items[(int)Form1.AT_idx.ETH_CHTP] = value;
                        break;
                    case "ETH_CH1IP":
                        this.items[(int)Form1.AT_idx.ETH_CH1IP] = value;
                        break;
                    case "ETH_CH2IP":
                        this.items[(int)Form1.AT_idx.ETH_CH2IP] = value;
                        break;
                    case "ETH_CH3IP":
                        this.items[(int)Form1.AT_idx.ETH_CH3IP] = value;
                        break;
                    case "ETH_CH4IP":
                        this.items[(int)Form1.AT_idx.ETH_CH4IP] = value;
                        break;
                    case "ETH_OTACFGEN":
                        this.items[(int)Form1.AT_idx.ETH_OTACFGEN] = value;
                        break;
                    case "ETH_OTAADDR":
                        this.items[(int)Form1.AT_idx.ETH_OTAADDR] = value;
                        break;
                    case "HTTP_URL":
                        this.items[(int)Form1.AT_idx.HTTP_URL] = value;
                        break;
                    case "HTTP_REQ":
                        this.items[(int)Form1.AT_idx.HTTP_REQ] = value;
                        break;
                    case "ETH_OTACONN":
                        this.items[(int)Form1.AT_idx.ETH_OTACONN] = value;
                        break;
                    case "ETH_OTADISC":
                        this.items[(int)Form1.AT_idx.ETH_OTADISC] = value;
                        break;
                    case "NET_CREG":
                        this.items[(int)Form1.AT_idx.NET_CREG] = value;
                        break;
                    case "ETH_STCEN":
                        this.items[(int)Form1.AT_idx.ETH_STCEN] = value;
                        break;
                    case "ETH_STCTM":
                        this.items[(int)Form1.AT_idx.ETH_STCTM] = value;
                        break;
                    case "ETH_WAKEMD":
                        this.items[(int)Form1.AT_idx.ETH_WAKEMD] = value;
                        break;
                    case "KEY_WAKE1":
                        this.items[(int)Form1.AT_idx.KEY_WAKE1] = value;
                        break;
                    case "KEY_WAKE2":
                        this.items[(int)Form1.AT_idx.KEY_WAKE2] = value;
                        break;
                    case "KEY_WAKE3":
                        this.items[(int)Form1.AT_idx.KEY_WAKE3] = value;
                        break;
                    case "KEY_WAKE4":
                        this.items[(int)Form1.AT_idx.KEY_WAKE4] = value;
                        break;
                    case "ETH_HTEN":
                        this.items[(int)Form1.AT_idx.ETH_HTEN] = value;
                        break;
                    case "ETH_HTTM":
                        this.items[(int)Form1.AT_idx.ETH_HTTM] = value;
                        break;
                    case "ETH_OTAHTM":
                        this.items[(int)Form1.AT_idx.ETH_OTAHTM] = value;
                        break;
                    case "ETH_CH1HTDT":
                        this.items[(int)Form1.AT_idx.ETH_CH1HTDT] = value;
                        break;
                    case "ETH_CH2HTDT":
                        this.items[(int)Form1.AT_idx.ETH_CH2HTDT] = value;
                        break;
                    case "ETH_CH3HTDT":
                        this.items[(int)Form1.AT_idx.ETH_CH3HTDT] = value;
                        break;
                    case "ETH_CH4HTDT":
                        this.items[(int)Form1.AT_idx.ETH_CH4HTDT] = value;
                        break;
                    case "ETH_RGEN":
                        this.items[(int)Form1.AT_idx.ETH_RGEN] = value;
                        break;
                    case "ETH_RGTP":
                        this.items[(int)Form1.AT_idx.ETH_RGTP] = value;
                        break;
                    case "ETH_CH1RGDT":
                        this.items[(int)Form1.AT_idx.ETH_CH1RGDT] = value;
                        break;
                    case "ETH_CH2RGDT":
                        this.items[(int)Form1.AT_idx.ETH_CH2RGDT] = value;
                        break;
                    case "ETH_CH3RGDT":
                        this.items[(int)Form1.AT_idx.ETH_CH3RGDT] = value;
                        break;
                    case "ETH_CH4RGDT":
                        this.items[(int)Form1.AT_idx.ETH_CH4RGDT] = value;
                        break;
                    case "UT_ATP":
                        this.items[(int)Form1.AT_idx.UT_ATP] = value;
                        break;
                    case "KEY_AT":
                        this.items[(int)Form1.AT_idx.KEY_AT] = value;
                        break;
                    case "KEY_HEXEN":
                        this.items[(int)Form1.AT_idx.KEY_HEXEN] = value;
                        break;
                    case "KEY_HEX":
                        this.items[(int)Form1.AT_idx.KEY_HEX] = value;
                        break;
                    case "SMS_ADMTEL":
                        this.items[(int)Form1.AT_idx.SMS_ADMTEL] = value;
                        break;
                    case "SMS_ADMDEL":
                        this.items[(int)Form1.AT_idx.SMS_ADMDEL] = value;
                        break;
                    case "AT":
                        this.items[(int)Form1.AT_idx.AT] = value;
                        break;
                    case "NET_CSQ":
                        this.items[(int)Form1.AT_idx.NET_CSQ] = value;
                        break;
                    case "UT_IMEI":
                        this.items[(int)Form1.AT_idx.UT_IMEI] = value;
                        break;
                    case "UT_WKMODE":
                        this.items[(int)Form1.AT_idx.UT_WKMODE] = value;
                        break;
                    case "ETH_TRANP":
                        this.items[(int)Form1.AT_idx.ETH_TRANP] = value;
                        break;
                    case "ETH_PKTP":
                        this.items[(int)Form1.AT_idx.ETH_PKTP] = value;
                        break;
                    case "ETH_MBT":
                        this.items[(int)Form1.AT_idx.ETH_MBT] = value;
                        break;
                    case "KEY_DATA":
                        this.items[(int)Form1.AT_idx.KEY_DATA] = value;
                        break;
                    case "ETH_FLOW":
                        this.items[(int)Form1.AT_idx.ETH_FLOW] = value;
                        break;
                    case "NET_LOCATION":
                        this.items[(int)Form1.AT_idx.NET_LOCATION] = value;
                        break;
                    case "SMS_DEL":
                        this.items[(int)Form1.AT_idx.SMS_DEL] = value;
                        break;
                    case "HW_SIMCK":
                        this.items[(int)Form1.AT_idx.HW_SIMCK] = value;
                        break;
                    case "DBG_OUTPORT":
                        this.items[(int)Form1.AT_idx.DBG_OUTPORT] = value;
                        break;
                    case "ETH_PACTEN":
                        this.items[(int)Form1.AT_idx.ETH_PACTEN] = value;
                        break;
                    default:
                        throw new IndexOutOfRangeException("index");
                        #endregion
                }
            }
        }
    }
    
    /// <summary>
    /// Each helper queues its change with BeginInvoke on the target control and returns at once
    /// without waiting. The change then runs on the thread that owns the control, and calls posted
    /// to one control run in the order posted. BeginInvoke needs the control's window handle to
    /// exist, and it throws InvalidOperationException if the handle hasn't been created.
    /// </summary>
    public class ControlUpdate
    {
        /// <summary>
        /// Only AppendTextAtOnce uses this worker, and only through its ProgressChanged event as a
        /// one-shot callback. Nothing in this class starts it.
        /// </summary>
        BackgroundWorker worker = new BackgroundWorker();
        private delegate void labelappendtext(Label ctl, string text);
        private delegate void textboxappendtext(TextBox ctl, string text);

        /// <summary>
        /// Each delegate type matches the anonymous method passed to BeginInvoke. The extra
        /// BeginInvoke arguments must come in the same order and types as its parameters.
        /// </summary>
        private delegate void labelupdatetext(Label ctl, string text);
        private delegate void textboxupdatetext(TextBox ctl, string text);
        private delegate void comboxupdatetext(ComboBox ctl, string text);
        private delegate void controlEn(Control ctl, bool en);
        private delegate void comboxadditems(ComboBox ctl, string text);
        private delegate void checkboxadditems(CheckBox ctl, bool ifchk, EventHandler handler);
        /// <summary>
        /// ChangeHandele 在控件所在线程上把 Control 的 Text 设为 Change。
        /// </summary>
        public Control Control;
        /// <summary>
        /// ChangeHandele reads Control and Change when it runs, not when it was created. If either
        /// field is reassigned before a queued call runs, the new values are the ones used.
        /// </summary>
        public string Change;
        public MethodInvoker ChangeHandele;
        /// <summary>
        /// WorkerReportsProgress must be true before ReportProgress is called, or BackgroundWorker
        /// throws InvalidOperationException. The anonymous method captures this instance, so
        /// ChangeHandele always works on these two fields.
        /// </summary>
        public ControlUpdate()
        {
            worker.WorkerReportsProgress = true;
            ChangeHandele = delegate { Control.Text = Change; };
        }
        /// <summary>
        /// Enabled is set on the control's own thread, so a worker thread can disable or enable a
        /// control without touching it directly.
        /// </summary>
        public void ControlEn(Control c, bool en)
        {
            c.BeginInvoke(new controlEn(
                    delegate(Control u, bool r)
                    {
                        u.Enabled = r;
                    }
                ),
            c, en);
        }
        /// <summary>
        /// Appends to the end of the existing text and does not replace it. For example, "AB"
        /// followed by a call with "C" shows "ABC" once the queued call runs.
        /// </summary>
        public void AppendText(TextBox c, string text)
        {
            c.BeginInvoke(new textboxupdatetext(
                delegate(TextBox u, string r)
                {
                    u.AppendText(r);
                }
                ),
            c, text);
        }
        /// <summary>
        /// Runs in two stages. BeginInvoke first moves the work onto the box's thread. There a
        /// ProgressChanged handler that captures the box and text is attached, and ReportProgress
        /// raises the event so the handler appends the text.
        /// </summary>
        public void AppendTextAtOnce(TextBox c, string text)
        {
            c.BeginInvoke(new textboxupdatetext(
                delegate(TextBox u, string r)
                {
                    worker.WorkerReportsProgress = true;
                    ProgressChangedEventHandler progressHandler = null;
                    progressHandler = delegate(object o, ProgressChangedEventArgs args)
                    {
                        // The handler detaches itself before appending. Each call therefore
                        // appends its text exactly once, and handlers from earlier calls don't
                        // build up on the shared worker.
                        this.worker.ProgressChanged -= progressHandler;
                        u.AppendText(r);
                    };
                    this.worker.ProgressChanged += progressHandler;
                    // The value 100 is only the percent argument that ReportProgress requires. The
                    // handler ignores its event arguments and only appends r.
                    this.worker.ReportProgress(100);

                }
                ),
            c, text);
        }
        /// <summary>
        /// Label has no AppendText, so the new text is joined onto Text by concatenation. For
        /// example, Text "12" plus "3" becomes "123".
        /// </summary>
        public void AppendText(Label c, string text)
        {
            c.BeginInvoke(new labelupdatetext(
                delegate(Label u, string r)
                {
                    u.Text += r;
                }
                ),
            c, text);
        }
        /// <summary>
        /// Replaces the whole text rather than appending. An empty string clears the box.
        /// </summary>
        public void UpdateText(TextBox c, string text)
        {
            c.BeginInvoke(new textboxupdatetext(
                delegate(TextBox u, string r)
                {
                    u.Text = r;
                }
                ),
            c, text);
        }
        public void UpdateText(Label c, string text)
        {
            c.BeginInvoke(new labelupdatetext(
                delegate(Label u, string r)
                {
                    u.Text = r;
                }
                ),
            c, text);
        }

        /// <summary>
        /// Sets the ComboBox Text on its own thread without adding anything to Items.
        /// </summary>
        public void UpdateText(ComboBox c, string text)
        {
            c.BeginInvoke(new comboxupdatetext(
                delegate(ComboBox u, string r)
                {
                    u.Text = r;
                }
                ),
            c, text);
        }
        public void ItemsAdd(ComboBox c, string text)
        {
            // Reading Handle creates the window handle if it doesn't exist yet, which BeginInvoke
            // needs. The value itself is not used.
            IntPtr handle = c.Handle;
            c.BeginInvoke(new comboxadditems(
                delegate(ComboBox u, string r)
                {
                    u.Items.Add(r);
                }
                ),
            c, text);
        }
        /// <summary>
        /// Sets the check state without running the given handler for this change, because the
        /// handler is detached around the assignment.
        /// </summary>
        public void Chkchange(CheckBox c, bool ifchk, EventHandler handler)
        {
            c.BeginInvoke(new checkboxadditems(
                delegate(CheckBox u, bool r, EventHandler g)
                {
                    // Removing a handler that isn't attached does nothing, and the add after the
                    // assignment always attaches it. As a result the handler is attached after the
                    // call even if it wasn't before, and if it was attached twice one copy is
                    // removed and one re-added.
                    u.CheckedChanged -= handler;
                    u.Checked = ifchk;
                    u.CheckedChanged += handler;
                }
                ),
            c, ifchk, handler);
        }
    }
}
