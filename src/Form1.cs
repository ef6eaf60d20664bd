/*
 * Talks to a device over a serial port and shows the three record logs it sends back in the form's
 * grids. The user picks a port and presses the connect button. ConnectTimer then resends a connect
 * frame every 2500 ms, and ConnChkTimer drops the link if no accepted frame restarts it within
 * 3500 ms. Every outgoing frame here has the same layout: start byte 0xff, total length, command,
 * body, and a trailing CRC_8.CRC8 byte. serialPort1_DataReceived rebuilds incoming frames byte by
 * byte in Com_dataframe, checks them and branches on the command byte. Record frames are copied
 * into overlay structs, read back as numbers and added as rows to dataSet1, dataSet2 or dataSet3
 * on the UI thread through Invoke, where each table can be cleared or exported.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;


namespace LORLANO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Exposes the havePort result that Form1_Load takes from IsPortOpen. It is true when at
        /// least one serial port could be opened and was listed in comports.
        /// </summary>
        public bool HavePort
        {
            get { return havePort; }
            set { havePort = value; }
        }

        /// <summary>
        /// Record counters copied from 0x16 header frames: the moa_ trio for selector 0x01, gdt_
        /// for 0x02 and moh_ for 0x03. Within this form they are written in that handler, which
        /// also shows the same values in the matching info label.
        /// </summary>
        public UInt16 moa_UsedCounter;
        public UInt16 moa_RemainCounter;
        public UInt16 moa_TotalCounter;
        public UInt16 gdt_UsedCounter;
        public UInt16 gdt_RemainCounter;
        public UInt16 gdt_TotalCounter;
        public UInt16 moh_UsedCounter;
        public UInt16 moh_RemainCounter;
        public UInt16 moh_TotalCounter;

        /// <summary>
        /// Ten-byte overlay for the body of a 0x16 header frame. The receive handler copies frame
        /// bytes 4 to 13 into m_Bytes0 to m_Bytes9, and each UInt16 then reads its byte pair in
        /// place. On a little-endian machine such as x86 or x64 the even byte is the low one, so
        /// m_Bytes4 = 0x2C and m_Bytes5 = 0x01 give m_UsedCounter = 300.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 10)]
        public struct RecHead36Bytes_union
        {
            [FieldOffset(0)] public Byte m_Bytes0;
            [FieldOffset(1)] public Byte m_Bytes1;
            [FieldOffset(0)] public UInt16 m_RecID;

            [FieldOffset(2)] public Byte m_Bytes2;
            [FieldOffset(3)] public Byte m_Bytes3;
            [FieldOffset(2)] public UInt16 m_NextRecID;

            [FieldOffset(4)] public Byte m_Bytes4;
            [FieldOffset(5)] public Byte m_Bytes5;
            [FieldOffset(4)] public UInt16 m_UsedCounter;

            [FieldOffset(6)] public Byte m_Bytes6;
            [FieldOffset(7)] public Byte m_Bytes7;
            [FieldOffset(6)] public UInt16 m_RemainCounter;

            [FieldOffset(8)] public Byte m_Bytes8;
            [FieldOffset(9)] public Byte m_Bytes9;
            [FieldOffset(8)] public UInt16 m_TotalCounter;
        };
        /// <summary>
        /// Scratch copy of the last header frame. It is written on the serial event thread and read
        /// inside the Invoke that updates the counters. Because that Invoke waits for the UI
        /// thread, the same handler call cannot overwrite it before the read finishes.
        /// </summary>
        RecHead36Bytes_union theRecHeadUnion;

        /// <summary>
        /// Record layout for 0x10 frames. The Single at offset 12 spans bytes 12 to 15, and the
        /// Single at 16 spans 16 to 19. Bytes 10, 11 and 26 onward have no named field. Size = 16
        /// aside, explicit offsets past 16 still extend the struct.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct moa_Record36Bytes_union
        {
            /// <summary>
            /// The receive handler fills m_BytesN from Com_dataframe[N + 3], so record byte 0 is
            /// the first frame byte after the command. The UInt16 and Single fields reread those
            /// same bytes.
            /// </summary>
            [FieldOffset(0)]  public Byte m_Bytes0;
            [FieldOffset(1)]  public Byte m_Bytes1;
            [FieldOffset(0)]  public UInt16 m_RecID;

            [FieldOffset(2)]  public Byte m_Bytes2;
            /// <summary>
            /// Bit 0x02 selects the 连续 mode text and the preset voltage. Bits 0x0C give the
            /// verdict: 0x00 is 不合格, 0x04 is 合格, 0x0C is 未知, and 0x08 leaves the verdict cell
            /// empty. A flag of 0x06 therefore reads as 连续 and 合格.
            /// </summary>
            [FieldOffset(2)]  public Byte m_RecFlag;    // xxxx 连续 未知 合格

            [FieldOffset(3)]  public Byte m_Bytes3;
            [FieldOffset(3)]  public Byte m_Reserved;

            [FieldOffset(4)]  public Byte m_Bytes4;
            /// <summary>
            /// The row text prints this byte as is, without adding 2000 back, so the year column
            /// shows two digits or fewer.
            /// </summary>
            [FieldOffset(4)]  public Byte m_timeYY;      //  0  year - 2000 = YY
            [FieldOffset(5)]  public Byte m_Bytes5;
            [FieldOffset(5)]  public Byte m_timeMM;      //  1  month
            [FieldOffset(6)]  public Byte m_Bytes6;
            [FieldOffset(6)]  public Byte m_timeDD;      //   2  day;
            [FieldOffset(7)]  public Byte m_Bytes7;
            [FieldOffset(7)]  public Byte m_timehh;      //   3  hour
            [FieldOffset(8)]  public Byte m_Bytes8;
            [FieldOffset(8)]  public Byte m_timemm;      //   4  minute
            [FieldOffset(9)]  public Byte m_Bytes9;
            [FieldOffset(9)]  public Byte m_timess;      //   5  second

            [FieldOffset(10)]  public Byte m_Bytes10;
            [FieldOffset(11)]  public Byte m_Bytes11;
            [FieldOffset(12)]  public Byte m_Bytes12;
            [FieldOffset(13)]  public Byte m_Bytes13;
            /// <summary>
            /// Read from frame bytes 15 to 18 as an IEEE single. Its ToString text is stored in the
            /// decimal 起始动作电压 column, which the grid shows with format N2.
            /// </summary>
            [FieldOffset(12)]  public Single m_U1mA;


            [FieldOffset(14)]  public Byte m_Bytes14;
            [FieldOffset(15)]  public Byte m_Bytes15;


            [FieldOffset(16)]  public Byte m_Bytes16;
            [FieldOffset(17)]  public Byte m_Bytes17;
            [FieldOffset(18)]  public Byte m_Bytes18;
            [FieldOffset(19)]  public Byte m_Bytes19;
            /// <summary>
            /// Frame bytes 19 to 22. It is stored as text in the decimal 漏电流 column, which is also
            /// shown with two decimals.
            /// </summary>
            [FieldOffset(16)]  public Single m_LeakageI;

            [FieldOffset(20)]  public Byte m_Bytes20;
            [FieldOffset(21)]  public Byte m_Bytes21;
            /// <summary>
            /// Frame bytes 23 and 24. This shares offset 20 with the GDT layout. Here the two
            /// limits follow at 22 and 24, whereas the GDT layout puts them at 16 and 18, before
            /// the preset.
            /// </summary>
            [FieldOffset(20)]  public UInt16 m_PresetVol;

            [FieldOffset(22)]  public Byte m_Bytes22;
            [FieldOffset(23)]  public Byte m_Bytes23;
            [FieldOffset(22)]  public UInt16 m_EVolL;

            [FieldOffset(24)]  public Byte m_Bytes24;
            [FieldOffset(25)]  public Byte m_Bytes25;
            [FieldOffset(24)]  public UInt16 m_EVolH;



            [FieldOffset(26)]  public Byte m_Bytes26;
            [FieldOffset(27)]  public Byte m_Bytes27;
            [FieldOffset(28)]  public Byte m_Bytes28;
            [FieldOffset(29)]  public Byte m_Bytes29;
            [FieldOffset(30)]  public Byte m_Bytes30;
            [FieldOffset(31)]  public Byte m_Bytes31;
            [FieldOffset(32)]  public Byte m_Bytes32;
            [FieldOffset(33)]  public Byte m_Bytes33;
            [FieldOffset(34)]  public Byte m_Bytes34;

            /// <summary>
            /// The MOA copy in the receive handler stops at m_Bytes34, which is frame byte 37, so
            /// m_Bytes35 to m_Bytes37 are not filled from a frame.
            /// </summary>
            [FieldOffset(35)]  public Byte m_Bytes35;
            [FieldOffset(36)]  public Byte m_Bytes36;
            [FieldOffset(37)]  public Byte m_Bytes37;
        };
        /// <summary>
        /// Scratch copy of the last 0x10 record. It is filled on the serial thread and read in the
        /// Invoke that builds the MOA row.
        /// </summary>
        moa_Record36Bytes_union the_moaRecordUnion;

        /// <summary>
        /// Overlay for 0x12 record frames. It is filled from Com_dataframe[N + 3] in the same way
        /// as the MOA struct, but up to m_Bytes35 (frame byte 38). As with that struct, the
        /// explicit offsets reach past the declared size of 16.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct gdt_Record36Bytes_union
        {
            [FieldOffset(0)]  public Byte m_Bytes0;
            [FieldOffset(1)]  public Byte m_Bytes1;
            [FieldOffset(0)]  public UInt16 m_RecID;

            [FieldOffset(2)]  public Byte m_Bytes2;
            [FieldOffset(2)]  public Byte m_RecFlag;    // xxxx 连续 未知 合格

            [FieldOffset(3)]  public Byte m_Bytes3;
            [FieldOffset(3)]  public Byte m_Reserved;

            [FieldOffset(4)]  public Byte m_Bytes4;
            [FieldOffset(4)]  public Byte m_timeYY;      //  0  year - 2000 = YY
            [FieldOffset(5)]  public Byte m_Bytes5;
            [FieldOffset(5)]  public Byte m_timeMM;      //  1  month
            [FieldOffset(6)]  public Byte m_Bytes6;
            [FieldOffset(6)]  public Byte m_timeDD;      //   2  day;
            [FieldOffset(7)]  public Byte m_Bytes7;
            [FieldOffset(7)]  public Byte m_timehh;      //   3  hour
            [FieldOffset(8)]  public Byte m_Bytes8;
            [FieldOffset(8)]  public Byte m_timemm;      //   4  minute
            [FieldOffset(9)]  public Byte m_Bytes9;
            [FieldOffset(9)]  public Byte m_timess;      //   5  second

            [FieldOffset(10)]  public Byte m_Bytes10;
            [FieldOffset(11)]  public Byte m_Bytes11;
            [FieldOffset(12)]  public Byte m_Bytes12;
            [FieldOffset(13)]  public Byte m_Bytes13;
            [FieldOffset(14)]  public Byte m_Bytes14;
            [FieldOffset(15)]  public Byte m_Bytes15;
            /// <summary>
            /// Frame bytes 15 to 18 as a single. Its text goes into the decimal 点火电压 column, table
            /// index 5.
            /// </summary>
            [FieldOffset(12)]  public Single m_VDCspark;


            [FieldOffset(16)]  public Byte m_Bytes16;
            [FieldOffset(17)]  public Byte m_Bytes17;
            /// <summary>
            /// The two limits come from frame bytes 19 to 20 and 21 to 22, and are stored in table
            /// columns 3 and 4.
            /// </summary>
            [FieldOffset(16)]  public UInt16 m_EVolL;

            [FieldOffset(18)]  public Byte m_Bytes18;
            [FieldOffset(19)]  public Byte m_Bytes19;
            [FieldOffset(18)]  public UInt16 m_EVolH;

            [FieldOffset(20)]  public Byte m_Bytes20;
            [FieldOffset(21)]  public Byte m_Bytes21;
            /// <summary>
            /// Frame bytes 23 and 24. It is written to table column 7, and only in 连续 mode; single
            /// mode stores 0 there instead.
            /// </summary>
            [FieldOffset(20)]  public UInt16 m_PresetVol;


            [FieldOffset(22)]  public Byte m_Bytes22;
            [FieldOffset(23)]  public Byte m_Bytes23;
            [FieldOffset(24)]  public Byte m_Bytes24;
            [FieldOffset(25)]  public Byte m_Bytes25;
            [FieldOffset(26)]  public Byte m_Bytes26;
            [FieldOffset(27)]  public Byte m_Bytes27;
            [FieldOffset(28)]  public Byte m_Bytes28;
            [FieldOffset(29)]  public Byte m_Bytes29;
            [FieldOffset(30)]  public Byte m_Bytes30;

            [FieldOffset(31)]  public Byte m_Bytes31;
            [FieldOffset(32)]  public Byte m_Bytes32;
            [FieldOffset(33)]  public Byte m_Bytes33;
            [FieldOffset(34)]  public Byte m_Bytes34;
            [FieldOffset(35)]  public Byte m_Bytes35;
            [FieldOffset(36)]  public Byte m_Bytes36;
            [FieldOffset(37)]  public Byte m_Bytes37;
        };
        /// <summary>
        /// Scratch copy of the last 0x12 record, read in the Invoke that builds the GDT row.
        /// </summary>
        gdt_Record36Bytes_union the_gdtRecordUnion;

        /// <summary>
        /// Overlay for 0x14 record frames, filled from Com_dataframe[N + 3] up to m_Bytes35. The
        /// handler reads four Singles from it, at offsets 12, 16, 20 and 24 (frame bytes 15 to 30),
        /// plus the ID, flag and time bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 14)]
        public struct moh_Record36Bytes_union
        {
            [FieldOffset(0)]  public Byte m_Bytes0;
            [FieldOffset(1)]  public Byte m_Bytes1;
            [FieldOffset(0)]  public UInt16 m_RecID;

            [FieldOffset(2)]  public Byte m_Bytes2;
            /// <summary>
            /// Only bits 0x06 are read for this log. 0x02 gives R15s, 0x04 gives DAR and 0x06 gives
            /// PI, while 0x00 leaves the mode cell empty. No verdict bits are checked for this
            /// table.
            /// </summary>
            [FieldOffset(2)]  public Byte m_RecFlag;
            [FieldOffset(3)]  public Byte m_Bytes3;
            [FieldOffset(3)]  public Byte m_Reserved;

            [FieldOffset(4)]  public Byte m_Bytes4;
            [FieldOffset(4)]  public Byte m_timeYY;      //  0  year - 2000 = YY
            [FieldOffset(5)]  public Byte m_Bytes5;
            [FieldOffset(5)]  public Byte m_timeMM;      //  1  month
            [FieldOffset(6)]  public Byte m_Bytes6;
            [FieldOffset(6)]  public Byte m_timeDD;      //   2  day;
            [FieldOffset(7)]  public Byte m_Bytes7;
            [FieldOffset(7)]  public Byte m_timehh;      //   3  hour
            [FieldOffset(8)]  public Byte m_Bytes8;
            [FieldOffset(8)]  public Byte m_timemm;      //   4  minute
            [FieldOffset(9)]  public Byte m_Bytes9;
            [FieldOffset(9)]  public Byte m_timess;      //   5  second

            [FieldOffset(10)]  public Byte m_Bytes10;
            [FieldOffset(11)]  public Byte m_Bytes11;
            [FieldOffset(12)]  public Byte m_Bytes12;
            [FieldOffset(13)]  public Byte m_Bytes13;
            [FieldOffset(14)]  public Byte m_Bytes14;
            [FieldOffset(15)]  public Byte m_Bytes15;
            [FieldOffset(12)]  public Single m_res;

            [FieldOffset(16)]  public Byte m_Bytes16;
            [FieldOffset(17)]  public Byte m_Bytes17;
            [FieldOffset(18)]  public Byte m_Bytes18;
            [FieldOffset(19)]  public Byte m_Bytes19;
            [FieldOffset(16)]  public Single m_dar;

            [FieldOffset(20)]  public Byte m_Bytes20;
            [FieldOffset(21)]  public Byte m_Bytes21;
            [FieldOffset(22)]  public Byte m_Bytes22;
            [FieldOffset(23)]  public Byte m_Bytes23;
            [FieldOffset(20)]  public Single m_pi;

            [FieldOffset(24)]  public Byte m_Bytes24;
            [FieldOffset(25)]  public Byte m_Bytes25;
            [FieldOffset(26)]  public Byte m_Bytes26;
            [FieldOffset(27)]  public Byte m_Bytes27;
            /// <summary>
            /// A Single here, unlike the UInt16 voltages of the other two layouts. Its text is
            /// stored in the ushort 测试电压 column.
            /// </summary>
            [FieldOffset(24)]  public Single m_testVol;


            [FieldOffset(28)]  public Byte m_Bytes28;
            [FieldOffset(29)]  public Byte m_Bytes29;
            [FieldOffset(30)]  public Byte m_Bytes30;
            [FieldOffset(31)]  public Byte m_Bytes31;
            [FieldOffset(28)]  public Single m_con1;

            [FieldOffset(32)]  public Byte m_Bytes32;
            [FieldOffset(33)]  public Byte m_Bytes33;
            [FieldOffset(34)]  public Byte m_Bytes34;
            [FieldOffset(35)]  public Byte m_Bytes35;
            [FieldOffset(32)]  public Single m_con2;
        };
        /// <summary>
        /// Scratch copy of the last 0x14 record, read in the Invoke that builds the insulation row.
        /// </summary>
        moh_Record36Bytes_union the_mohRecordUnion;
        /// <summary>
        /// Assembly buffer for one incoming frame: index 0 holds the 0xff start byte and index 1
        /// holds the total length. The receive loop wraps its write index once it passes 128, so it
        /// writes only indices 0 to 128 of the 1024.
        /// </summary>
        public Byte[] Com_dataframe = new Byte[1024];//串口数据帧   
        /// <summary>
        /// True from a 0xff start byte until the frame completes, a read fails, or ComRcvTimer
        /// expires. While it is false, every byte other than 0xff is dropped. This and the next two
        /// fields are shared by the serial event thread and ComRcvTimer_Tick on the UI thread.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// The next write position in Com_dataframe, which equals the number of bytes stored so far
        /// for the current frame.
        /// </summary>
        public Int16 Com_fillidx = 0; //串口接收数据个数 
        /// <summary>
        /// Set from byte 1 once two bytes are in. The frame is complete when Com_fillidx reaches
        /// it. It is 0 before that point, and Com_fillidx is at least 1 after each increment, so no
        /// early match can happen.
        /// </summary>
        public Int16 framelength = 0;
        private bool havePort = false;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills comports and records whether any port opened. The list is built only here, so a
        /// port attached later is not offered while this form is open.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            havePort = IsPortOpen();
        }
        /// <summary>
        /// Probes each name from SerialPort.GetPortNames by opening it with default settings and
        /// closing it again. Names that open are added in the order returned, and the first of them
        /// is selected. Returns true when at least one opened.
        /// </summary>
        private bool IsPortOpen()
        {
            bool returnvalue = false;
            string[] aryPortNames;  //用于存放端口的数组
            aryPortNames = System.IO.Ports.SerialPort.GetPortNames(); //获取串口
            foreach (string portname in aryPortNames)
            {
                try
                {
                    using (SerialPort com1 = new SerialPort(portname))
                    {
                        com1.Open();
                        if (com1.IsOpen)
                        {
                            comports.Items.Add(portname);  //添加能打开的端口进去
                            com1.Close();
                            returnvalue = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // Left out of the list. The ports that did open before it stay found.
                }
            }
            if (returnvalue == true)
            {
                // Selecting index 0 gives ConnectButton_Click a SelectedItem to read. With an
                // empty list nothing is selected and SelectedItem stays null.
                comports.SelectedIndex = 0; //使之选中制定端口
            }
            return returnvalue;
        }

        /// <summary>
        /// The button's own text holds the connection state: 联机 starts a connection, and any other
        /// text sends the disconnect frame. After connecting, the text becomes 断开 at once.
        /// AlarmInfo and the log buttons change only when a 0x01 frame comes back.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            if (ConnectButton.Text == "联机")
            {
                if (serialPort1.IsOpen == false)
                {
                    // A port taken by another program or removed since the list was made, or no
                    // port at all, is reported here. The port then stays closed.
                    try
                    {
                        serialPort1.PortName = comports.SelectedItem.ToString();
                        serialPort1.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (serialPort1.IsOpen == true)
                {
                    // Byte 1 is the total length (5) and byte 2 the command (0x01). The check byte
                    // is computed by CRC_8.CRC8 over the first four bytes. The receiver uses the
                    // same rule in reverse: CRC8 over the whole frame, check byte included, must
                    // give 0.
                    Byte[] connectframe = { 0xff, 0x05, 0x01, 0x02, 0x00 };
                    connectframe[4] = CRC_8.CRC8(connectframe, 4);
                    serialPort1.Write(connectframe, 0, 5);
                    // ConnectTimer resends this frame every 2500 ms. ConnChkTimer drops the link
                    // after 3500 ms unless a reply restarts it. With no answer at all: connect at
                    // 0 s, resend at 2.5 s, and the check closes the port at 3.5 s.
                    ConnectTimer.Enabled = true;
                    ConnectTimer.Start();
                    ConnChkTimer.Enabled = true;
                    ConnChkTimer.Start();
                    ConnectButton.Text = "断开";
                }
            }
            else
            {
                // Stops the periodic connect frames and sends command 0xf1. The port is closed
                // later, either by the 0xf1 reply in serialPort1_DataReceived or by
                // ConnChkTimer_Tick if no reply restarts it in time. The button keeps the text 断开
                // until one of those runs.
                if (serialPort1.IsOpen == true)
                {
                    Byte[] DisConnectframe = { 0xff, 0x04, 0xf1, 0x00 };
                    ConnectTimer.Stop();
                    ConnectTimer.Enabled = false;
                    DisConnectframe[3] = CRC_8.CRC8(DisConnectframe, 3);
                    serialPort1.Write(DisConnectframe, 0, 4);
                }
            }
        }

        /// <summary>
        /// Runs on a secondary thread raised by SerialPort, not the UI thread, which is why every
        /// control, timer and DataTable change below goes through this.Invoke. It is a state
        /// machine: wait for 0xff, take the length from index 1, collect bytes until Com_fillidx
        /// equals that length, then check and dispatch. A frame may span several calls, and the
        /// fields carry its state between them.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte ReceiveData;
            // BytesToRead is sampled once on entry. Bytes that arrive during the loop are left for
            // a later read.
            Int32 ByteCounter = serialPort1.BytesToRead;

            try
            {
                for (int i = 0; i < ByteCounter; i++)
                {
                    // Checked on each byte because a 0xf1 reply closes the port inside this loop.
                    // The remaining counted bytes are then skipped rather than read from a closed
                    // port.
                    if (serialPort1.IsOpen)
                    {
                        ReceiveData = (Byte)serialPort1.ReadByte();
                        if (bFilling == false)
                        {
                            // Resetting on every idle byte means the start byte always lands at
                            // index 0.
                            Com_fillidx = 0;
                            if (ReceiveData == 0xff)
                            {
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = ReceiveData;
                                // Started on the start byte and stopped only when the frame
                                // completes. If it ticks first, the partial frame is discarded.
                                // The form sets no interval for it, so the Windows Forms default
                                // of 100 ms applies. A Windows Forms timer ticks only on the
                                // thread that starts it, so it is set on the UI thread.
                                this.Invoke(new EventHandler(delegate { ComRcvTimer.Enabled = true; }));
                            }
                        }
                        else
                        {
                            // Guards a frame whose length never matches: after index 128 is
                            // written, the index wraps to 0 and overwriting starts again from the
                            // front.
                            if (Com_fillidx > 128) Com_fillidx = 0;
                            Com_dataframe[Com_fillidx] = ReceiveData;//保存   
                            Com_fillidx++;
                            // For a 5-byte frame: the start byte left Com_fillidx at 1. The length
                            // byte 0x05 is stored at index 1 and sets framelength to 5 here. Bytes
                            // 2, 3 and 4 follow, and the index reaches 5, which completes the
                            // frame.
                            if (Com_fillidx == 2) framelength = ReceiveData;
                            // Completion is decided only by count. A 0xff inside the body is
                            // stored like any other byte, not taken as a new start.
                            if (framelength == Com_fillidx)
                            {
                                this.Invoke(new EventHandler(delegate { ComRcvTimer.Enabled = false; }));
                                // A frame that fails the check is dropped silently. The state
                                // reset below still runs, so collection restarts at the next 0xff.
                                if (CRC_8.CRC8(Com_dataframe, framelength) == 0)
                                {
                                    switch (Com_dataframe[2])
                                    {
                                        // Frames with the clear-command codes 0x11, 0x13 and 0x15
                                        // are accepted and take no action.
                                        case 0x11:
                                        case 0x13:      // 不再 借用此命令做为上传报文按钮报文头发送。
                                        case 0x15:      // 不再 借用此命令做为上传报文按钮报文头发送。
                                            break;
                                        // The answer to a connect frame, expected after each
                                        // resend while linked. The first answer after a connect
                                        // finds AlarmInfo showing something other than 已联机, either
                                        // the designer's 未连接 or the 未联机 set on disconnect. That
                                        // first answer requests the record headers and enables the
                                        // device buttons; later answers mainly restart
                                        // ConnChkTimer.
                                        case 0x01://send 0xff 04 01 F6 OK 此命令为响应电脑发来的联机信号，表示处于联机状态。
                                            this.Invoke(new EventHandler
                                                            (
                                                                delegate
                                                                {
                                                                    if (AlarmInfo.Text != "已联机")//不等于已联机说明是刚联机，需要读HEAD
                                                                    {
                                                                        SendGetHead();
                                                                        AlarmInfo.Text = "已联机";
                                                                        SetTimeButton.Enabled = true;
                                                                        SetOrgButton.Enabled = true;
                                                                    }
                                                                    //重新联机计时
                                                                    ConnChkTimer.Stop();
                                                                    // Stop followed by Start restarts the full 3500 ms
                                                                    // countdown. Start on its own does nothing to a
                                                                    // timer that is already running.
                                                                    ConnChkTimer.Start();
                                                                    MOAGetButton.Enabled = true;
                                                                    GDTGetButton.Enabled = true;
                                                                    MOHGetButton.Enabled = true;
                                                                    MOAClrButton.Enabled = true;
                                                                    GDTClrButton.Enabled = true;
                                                                    MOHClrButton.Enabled = true;
                                                                }
                                                            )
                                                        );
                                            break;
                                        // Shuts down on this serial thread. It pauses, waits until
                                        // the output buffer is empty, discards unread input, and
                                        // pauses again. It then resets the UI through Invoke and
                                        // closes the port last. The two sleeps block this thread
                                        // for at least 200 ms.
                                        case 0xf1://0xff 0x04 0xf1 0xf6 //电脑收到此方式响应了固件要求，断开联机
                                            System.Threading.Thread.Sleep(100);
                                            // Busy-waits on this thread until the driver reports
                                            // nothing left to send.
                                            do { } while (serialPort1.BytesToWrite != 0);
                                            serialPort1.DiscardInBuffer();
                                            System.Threading.Thread.Sleep(100);
                                            this.Invoke(new EventHandler
                                                            (
                                                                delegate
                                                                {
                                                                    ConnectButton.Text = "联机";
                                                                    AlarmInfo.Text = "未联机";
                                                                    ConnChkTimer.Stop();
                                                                    ConnChkTimer.Enabled = false;
                                                                    SetTimeButton.Enabled = false;
                                                                    SetOrgButton.Enabled = false;
                                                                    MOAGetButton.Enabled = false;
                                                                    GDTGetButton.Enabled = false;
                                                                    MOHGetButton.Enabled = false;
                                                                    MOAClrButton.Enabled = false;
                                                                    GDTClrButton.Enabled = false;
                                                                    MOHClrButton.Enabled = false;
                                                                }
                                                            )
                                                        );
                                            // ConnectTimer is left as it is on this path;
                                            // ConnectButton_Click stops it before sending the 0xf1
                                            // frame. After this Close, the loop's next IsOpen
                                            // check fails and reading stops.
                                            serialPort1.Close();
                                            break;

                                        // 收到去氧化锌压敏的日志记录
                                        case 0x10://0xff 0x20 0x10 0x00 0x01 0x00 0x02 0x17 0x06 0x20 0x18 0x23 0x15 0x3a 0x21 0x00 0x00 0x33 0x00 0x00 0x53 0x00 0x25 0x00 0x20 0x00 0x00 0x01 0x78 0x00 0x00 0xc0 0x35 0x3a 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0xff, 
                                            // Any record frame also counts as a sign of life. This
                                            // keeps the link from being dropped while a long log
                                            // streams in between connect replies.
                                            this.Invoke(new EventHandler(delegate
                                                                            {
                                                                                ConnChkTimer.Stop();
                                                                                ConnChkTimer.Start();
                                                                            }
                                                                     )
                                                        );

                                            // The payload starts at frame byte 3, straight after
                                            // the command byte, so record byte N is
                                            // Com_dataframe[N + 3]. Writing the byte fields is
                                            // what lets m_RecID, the time bytes and the Singles be
                                            // read back from the same storage.
                                            the_moaRecordUnion.m_Bytes0 = Com_dataframe[3]; the_moaRecordUnion.m_Bytes1 = Com_dataframe[4]; the_moaRecordUnion.m_Bytes2 = Com_dataframe[5]; the_moaRecordUnion.m_Bytes3 = Com_dataframe[6];
                                            the_moaRecordUnion.m_Bytes4 = Com_dataframe[7]; the_moaRecordUnion.m_Bytes5 = Com_dataframe[8]; the_moaRecordUnion.m_Bytes6 = Com_dataframe[9]; the_moaRecordUnion.m_Bytes7 = Com_dataframe[10];
                                            the_moaRecordUnion.m_Bytes8 = Com_dataframe[11]; the_moaRecordUnion.m_Bytes9 = Com_dataframe[12]; the_moaRecordUnion.m_Bytes10 = Com_dataframe[13]; the_moaRecordUnion.m_Bytes11 = Com_dataframe[14];
                                            the_moaRecordUnion.m_Bytes12 = Com_dataframe[15]; the_moaRecordUnion.m_Bytes13 = Com_dataframe[16]; the_moaRecordUnion.m_Bytes14 = Com_dataframe[17]; the_moaRecordUnion.m_Bytes15 = Com_dataframe[18];

                                            the_moaRecordUnion.m_Bytes16 = Com_dataframe[19]; the_moaRecordUnion.m_Bytes17 = Com_dataframe[20]; the_moaRecordUnion.m_Bytes18 = Com_dataframe[21]; the_moaRecordUnion.m_Bytes19 = Com_dataframe[22];
                                            the_moaRecordUnion.m_Bytes20 = Com_dataframe[23]; the_moaRecordUnion.m_Bytes21 = Com_dataframe[24]; the_moaRecordUnion.m_Bytes22 = Com_dataframe[25]; the_moaRecordUnion.m_Bytes23 = Com_dataframe[26];
                                            the_moaRecordUnion.m_Bytes24 = Com_dataframe[27]; the_moaRecordUnion.m_Bytes25 = Com_dataframe[28]; the_moaRecordUnion.m_Bytes26 = Com_dataframe[29]; the_moaRecordUnion.m_Bytes27 = Com_dataframe[30];
                                            the_moaRecordUnion.m_Bytes28 = Com_dataframe[31]; the_moaRecordUnion.m_Bytes29 = Com_dataframe[32]; the_moaRecordUnion.m_Bytes30 = Com_dataframe[33]; the_moaRecordUnion.m_Bytes31 = Com_dataframe[34];
                                            the_moaRecordUnion.m_Bytes32 = Com_dataframe[35]; the_moaRecordUnion.m_Bytes33 = Com_dataframe[36]; the_moaRecordUnion.m_Bytes34 = Com_dataframe[37];

                                            // Invoke waits until the UI thread has built and added
                                            // the row. The union is therefore read before this
                                            // loop goes on to decode another frame into it.
                                            this.Invoke(new EventHandler
                                                            (
                                                                delegate
                                                                {
                                                                    // Table 0 is MOARecTable, bound to dataGridView2.
                                                                    // The indices follow its designer column order: 0
                                                                    // 序号, 1 测试时间, 2 模式, 3 最高限压, 4 合格下限, 5 合格上限, 6
                                                                    // 起始动作电压, 7 漏电流, 8 合格.
                                                                    DataRow drnew = dataSet1.Tables[0].NewRow();

                                                                    // The ID goes into the ushort 序号 column unchanged,
                                                                    // whereas the GDT and MOH handlers subtract a fixed
                                                                    // offset first.
                                                                    drnew.SetField(0, the_moaRecordUnion.m_RecID);

                                                                    // Each byte is printed in decimal with no zero
                                                                    // padding, so a single-digit minute shows as one
                                                                    // digit. The year shows without 2000 added. The
                                                                    // column has no DataType, so it keeps this text as
                                                                    // it is.
                                                                    string strday = the_moaRecordUnion.m_timeYY.ToString() + "-" + the_moaRecordUnion.m_timeMM + "-" + the_moaRecordUnion.m_timeDD + " " + the_moaRecordUnion.m_timehh + ":" + the_moaRecordUnion.m_timemm + ":" + the_moaRecordUnion.m_timess;
                                                                    drnew.SetField(1, strday);

                                                                    // Only bit 0x02 decides the mode. For example, flag
                                                                    // 0x03 gives 连续, while 0x01 gives 单次.
                                                                    if ((the_moaRecordUnion.m_RecFlag & 0x02) == 0x02)
                                                                    {
                                                                        drnew.SetField(2, "连续");
                                                                        drnew.SetField(3, the_moaRecordUnion.m_PresetVol.ToString());
                                                                    }
                                                                    else
                                                                    {
                                                                        drnew.SetField(2, "单次");
                                                                        // Single mode stores 0 in the preset column instead
                                                                        // of leaving the cell empty.
                                                                        drnew.SetField(3, "0");
                                                                    }
                                                                    drnew.SetField(4, the_moaRecordUnion.m_EVolL.ToString());
                                                                    drnew.SetField(5, the_moaRecordUnion.m_EVolH.ToString());
                                                                    // Both Singles go in as their ToString text and are
                                                                    // converted by the decimal columns.
                                                                    drnew.SetField(6, the_moaRecordUnion.m_U1mA.ToString());
                                                                    drnew.SetField(7, the_moaRecordUnion.m_LeakageI.ToString());
                                                                    // Three of the four two-bit patterns are handled.
                                                                    // The pattern 0x08 matches none of them, so the 合格
                                                                    // cell stays DBNull and shows empty.
                                                                    if ((the_moaRecordUnion.m_RecFlag & 0x0C) == 0x00)
                                                                    {
                                                                        drnew.SetField(8, "不合格");
                                                                    }
                                                                    else if ((the_moaRecordUnion.m_RecFlag & 0x0C) == 0x04)
                                                                    {
                                                                        drnew.SetField(8, "合格");
                                                                    }
                                                                    else if ((the_moaRecordUnion.m_RecFlag & 0x0C) == 0x0C)
                                                                    {
                                                                        drnew.SetField(8, "未知");
                                                                    }

                                                                    dataSet1.Tables[0].Rows.Add(drnew);
                                                                    // Marks the new row Unchanged so the table carries
                                                                    // no pending additions. Rows leave the table only
                                                                    // through Clear.
                                                                    drnew.AcceptChanges();
                                                                }
                                                            )
                                                        );
                                            break;
                                        // The GDT record frame, handled like 0x10 but with its own
                                        // overlay and table.
                                        case 0x12://0xff 0x20 0x12 0x01 0x00 0x02 0x17 0x06 0x20 0x18 0x23 0x15 0x3a 0x21 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x58 0x02 0x8c 0x02 0x3b 0x34 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x00 0x14 0x20, 
                                            this.Invoke(new EventHandler(delegate
                                                                            {
                                                                                ConnChkTimer.Stop();
                                                                                ConnChkTimer.Start();
                                                                            }
                                                                     )
                                                        );

                                            // The same N + 3 mapping as the MOA copy, but this
                                            // copy reaches frame byte 38 (record byte 35), one
                                            // byte further.
                                            the_gdtRecordUnion.m_Bytes0 = Com_dataframe[3]; the_gdtRecordUnion.m_Bytes1 = Com_dataframe[4]; the_gdtRecordUnion.m_Bytes2 = Com_dataframe[5]; the_gdtRecordUnion.m_Bytes3 = Com_dataframe[6];
                                            the_gdtRecordUnion.m_Bytes4 = Com_dataframe[7]; the_gdtRecordUnion.m_Bytes5 = Com_dataframe[8]; the_gdtRecordUnion.m_Bytes6 = Com_dataframe[9]; the_gdtRecordUnion.m_Bytes7 = Com_dataframe[10];
                                            the_gdtRecordUnion.m_Bytes8 = Com_dataframe[11]; the_gdtRecordUnion.m_Bytes9 = Com_dataframe[12]; the_gdtRecordUnion.m_Bytes10 = Com_dataframe[13]; the_gdtRecordUnion.m_Bytes11 = Com_dataframe[14];
                                            the_gdtRecordUnion.m_Bytes12 = Com_dataframe[15]; the_gdtRecordUnion.m_Bytes13 = Com_dataframe[16]; the_gdtRecordUnion.m_Bytes14 = Com_dataframe[17]; the_gdtRecordUnion.m_Bytes15 = Com_dataframe[18];

                                            the_gdtRecordUnion.m_Bytes16 = Com_dataframe[19]; the_gdtRecordUnion.m_Bytes17 = Com_dataframe[20]; the_gdtRecordUnion.m_Bytes18 = Com_dataframe[21]; the_gdtRecordUnion.m_Bytes19 = Com_dataframe[22];
                                            the_gdtRecordUnion.m_Bytes20 = Com_dataframe[23]; the_gdtRecordUnion.m_Bytes21 = Com_dataframe[24]; the_gdtRecordUnion.m_Bytes22 = Com_dataframe[25]; the_gdtRecordUnion.m_Bytes23 = Com_dataframe[26];
                                            the_gdtRecordUnion.m_Bytes24 = Com_dataframe[27]; the_gdtRecordUnion.m_Bytes25 = Com_dataframe[28]; the_gdtRecordUnion.m_Bytes26 = Com_dataframe[29]; the_gdtRecordUnion.m_Bytes27 = Com_dataframe[30];
                                            the_gdtRecordUnion.m_Bytes28 = Com_dataframe[31]; the_gdtRecordUnion.m_Bytes29 = Com_dataframe[32]; the_gdtRecordUnion.m_Bytes30 = Com_dataframe[33]; the_gdtRecordUnion.m_Bytes31 = Com_dataframe[34];

                                            the_gdtRecordUnion.m_Bytes32 = Com_dataframe[35]; the_gdtRecordUnion.m_Bytes33 = Com_dataframe[36]; the_gdtRecordUnion.m_Bytes34 = Com_dataframe[37]; the_gdtRecordUnion.m_Bytes35 = Com_dataframe[38];

                                            this.Invoke(new EventHandler
                                                            (
                                                                delegate
                                                                {

                                                                    // Table 0 here is GDTRecTable: 0 序号, 1 测试时间, 2 模式, 3
                                                                    // 合格下限, 4 合格上限, 5 点火电压, 6 合格, 7 预置电压. The preset
                                                                    // column was added last, so it has index 7 even
                                                                    // though the grid shows it fourth.
                                                                    DataRow drnew = dataSet2.Tables[0].NewRow();

                                                                    // 0x3e9 is subtracted before storing, so a record ID
                                                                    // of 0x3ec is stored as 3. The result is an int and
                                                                    // is converted by the ushort column.
                                                                    drnew.SetField(0, the_gdtRecordUnion.m_RecID - 0x3e9);

                                                                    string strday = the_gdtRecordUnion.m_timeYY.ToString() + "-" + the_gdtRecordUnion.m_timeMM + "-" + the_gdtRecordUnion.m_timeDD + " " + the_gdtRecordUnion.m_timehh + ":" + the_gdtRecordUnion.m_timemm + ":" + the_gdtRecordUnion.m_timess;
                                                                    drnew.SetField(1, strday);

                                                                    if ((the_gdtRecordUnion.m_RecFlag & 0x02) == 0x02)
                                                                    {
                                                                        drnew.SetField(2, "连续");
                                                                        // The preset is written to index 7, not 3; index 3
                                                                        // in this table holds the lower limit.
                                                                        drnew.SetField(7, the_gdtRecordUnion.m_PresetVol.ToString());
                                                                    }
                                                                    else
                                                                    {
                                                                        drnew.SetField(2, "单次");
                                                                        drnew.SetField(7, "0");
                                                                    }

                                                                    drnew.SetField(3, the_gdtRecordUnion.m_EVolL.ToString());
                                                                    drnew.SetField(4, the_gdtRecordUnion.m_EVolH.ToString());
                                                                    drnew.SetField(5, the_gdtRecordUnion.m_VDCspark.ToString());
                                                                    if ((the_gdtRecordUnion.m_RecFlag & 0x0C) == 0x00)
                                                                    {
                                                                        drnew.SetField(6, "不合格");
                                                                    }
                                                                    else if ((the_gdtRecordUnion.m_RecFlag & 0x0C) == 0x04)
                                                                    {
                                                                        drnew.SetField(6, "合格");
                                                                    }
                                                                    else if ((the_gdtRecordUnion.m_RecFlag & 0x0C) == 0x0C)
                                                                    {
                                                                        drnew.SetField(6, "未知");
                                                                    }

                                                                    dataSet2.Tables[0].Rows.Add(drnew);
                                                                    drnew.AcceptChanges();
                                                                }
                                                            )
                                                        );
                                            break;
                                        // The insulation record frame, with its own overlay and
                                        // dataSet3. It also restarts ConnChkTimer.
                                        case 0x14:
                                            this.Invoke(new EventHandler(delegate
                                                                            {
                                                                                ConnChkTimer.Stop();
                                                                                ConnChkTimer.Start();
                                                                            }
                                                                     )
                                                        );

                                            // The same N + 3 mapping, up to frame byte 38. The
                                            // four Singles read below come from frame bytes 15 to
                                            // 30.
                                            the_mohRecordUnion.m_Bytes0 = Com_dataframe[3]; the_mohRecordUnion.m_Bytes1 = Com_dataframe[4]; the_mohRecordUnion.m_Bytes2 = Com_dataframe[5]; the_mohRecordUnion.m_Bytes3 = Com_dataframe[6];
                                            the_mohRecordUnion.m_Bytes4 = Com_dataframe[7]; the_mohRecordUnion.m_Bytes5 = Com_dataframe[8]; the_mohRecordUnion.m_Bytes6 = Com_dataframe[9]; the_mohRecordUnion.m_Bytes7 = Com_dataframe[10];
                                            the_mohRecordUnion.m_Bytes8 = Com_dataframe[11]; the_mohRecordUnion.m_Bytes9 = Com_dataframe[12]; the_mohRecordUnion.m_Bytes10 = Com_dataframe[13]; the_mohRecordUnion.m_Bytes11 = Com_dataframe[14];
                                            the_mohRecordUnion.m_Bytes12 = Com_dataframe[15]; the_mohRecordUnion.m_Bytes13 = Com_dataframe[16]; the_mohRecordUnion.m_Bytes14 = Com_dataframe[17]; the_mohRecordUnion.m_Bytes15 = Com_dataframe[18];

                                            the_mohRecordUnion.m_Bytes16 = Com_dataframe[19]; the_mohRecordUnion.m_Bytes17 = Com_dataframe[20]; the_mohRecordUnion.m_Bytes18 = Com_dataframe[21]; the_mohRecordUnion.m_Bytes19 = Com_dataframe[22];
                                            the_mohRecordUnion.m_Bytes20 = Com_dataframe[23]; the_mohRecordUnion.m_Bytes21 = Com_dataframe[24]; the_mohRecordUnion.m_Bytes22 = Com_dataframe[25]; the_mohRecordUnion.m_Bytes23 = Com_dataframe[26];
                                            the_mohRecordUnion.m_Bytes24 = Com_dataframe[27]; the_mohRecordUnion.m_Bytes25 = Com_dataframe[28]; the_mohRecordUnion.m_Bytes26 = Com_dataframe[29]; the_mohRecordUnion.m_Bytes27 = Com_dataframe[30];
                                            the_mohRecordUnion.m_Bytes28 = Com_dataframe[31]; the_mohRecordUnion.m_Bytes29 = Com_dataframe[32]; the_mohRecordUnion.m_Bytes30 = Com_dataframe[33]; the_mohRecordUnion.m_Bytes31 = Com_dataframe[34];

                                            the_mohRecordUnion.m_Bytes32 = Com_dataframe[35]; the_mohRecordUnion.m_Bytes33 = Com_dataframe[36]; the_mohRecordUnion.m_Bytes34 = Com_dataframe[37]; the_mohRecordUnion.m_Bytes35 = Com_dataframe[38];


                                            this.Invoke(new EventHandler
                                                          (
                                                              delegate
                                                              {
                                                                  DataRow drnew = dataSet3.Tables[0].NewRow();

                                                                  // 0x7d2 is subtracted before storing, so a record ID
                                                                  // of 0x7d5 is stored as 3.
                                                                  drnew.SetField(0, the_mohRecordUnion.m_RecID - 0x7d2);

                                                                  string strday = the_mohRecordUnion.m_timeYY.ToString() + "-" + the_mohRecordUnion.m_timeMM + "-" + the_mohRecordUnion.m_timeDD + " " + the_mohRecordUnion.m_timehh + ":" + the_mohRecordUnion.m_timemm + ":" + the_mohRecordUnion.m_timess;
                                                                  drnew.SetField(1, strday);

                                                                  // Table 0 here is MOHRecTable: 0 序号, 1 测试时间, 2 模式, 3
                                                                  // 测试电压, 4 绝缘电阻, 5 吸收比, 6 极化指数.
                                                                  if ((the_mohRecordUnion.m_RecFlag & 0x06) == 0x02)
                                                                  {
                                                                      drnew.SetField(2, "R15s");
                                                                  }
                                                                  else if ((the_mohRecordUnion.m_RecFlag & 0x06) == 0x04)
                                                                  {
                                                                      drnew.SetField(2, "DAR");
                                                                  }
                                                                  else if ((the_mohRecordUnion.m_RecFlag & 0x06) == 0x06)
                                                                  {
                                                                      drnew.SetField(2, "PI");
                                                                  }
                                                                  // All four values are written whatever the mode bits
                                                                  // say, so a row in R15s mode still fills the DAR and
                                                                  // PI cells.
                                                                  drnew.SetField(3, the_mohRecordUnion.m_testVol.ToString());
                                                                  drnew.SetField(4, the_mohRecordUnion.m_res.ToString());
                                                                  drnew.SetField(5, the_mohRecordUnion.m_dar.ToString());
                                                                  drnew.SetField(6, the_mohRecordUnion.m_pi.ToString());

                                                                  dataSet3.Tables[0].Rows.Add(drnew);
                                                                  drnew.AcceptChanges();

                                                              }
                                                          )
                                                     );
                                            break;

                                        // 收到记录头标
                                        case 0x16://0xff 0x14 0x16 0x01 0x20 0x2e 0x01 0x20 0x14 0x32 0x0c 0x00 0x00 0xc8 0x01 0x20 0x00 0x20 0x00 0x00 0x01 0xe2 
                                            // A header frame restarts the link check like a record
                                            // frame does.
                                            this.Invoke(new EventHandler(delegate
                                                                            {
                                                                                ConnChkTimer.Stop();
                                                                                ConnChkTimer.Start();
                                                                            }
                                                                     )
                                                        );

                                            // The header body starts one byte later than a record
                                            // body, at frame byte 4, because frame byte 3 selects
                                            // which log it counts. Frame bytes 4 to 13 map to
                                            // m_Bytes0 to m_Bytes9.
                                            theRecHeadUnion.m_Bytes0 = Com_dataframe[4]; theRecHeadUnion.m_Bytes1 = Com_dataframe[5]; theRecHeadUnion.m_Bytes2 = Com_dataframe[6]; theRecHeadUnion.m_Bytes3 = Com_dataframe[7]; theRecHeadUnion.m_Bytes4 = Com_dataframe[8];
                                            theRecHeadUnion.m_Bytes5 = Com_dataframe[9]; theRecHeadUnion.m_Bytes6 = Com_dataframe[10]; theRecHeadUnion.m_Bytes7 = Com_dataframe[11]; theRecHeadUnion.m_Bytes8 = Com_dataframe[12]; theRecHeadUnion.m_Bytes9 = Com_dataframe[13];
                                            // 0x01 updates the MOA tab, 0x02 the GDT tab and 0x03
                                            // the insulation tab. Any other selector is dropped
                                            // after the bytes have been copied.
                                            switch (Com_dataframe[3])
                                            {
                                                case 0x01://mov
                                                    this.Invoke(new EventHandler(delegate
                                                                                    {
                                                                                        moa_UsedCounter = theRecHeadUnion.m_UsedCounter;
                                                                                        moa_RemainCounter = theRecHeadUnion.m_RemainCounter;
                                                                                        moa_TotalCounter = theRecHeadUnion.m_TotalCounter;
                                                                                        MOAinfo.Text = "已用:" + theRecHeadUnion.m_UsedCounter + ", 剩余:" + theRecHeadUnion.m_RemainCounter + ",容量:" + theRecHeadUnion.m_TotalCounter;

                                                                                        // A header empties the matching table, just as
                                                                                        // pressing that table's read button does.
                                                                                        dataSet1.Tables[0].Clear();
                                                                                    }
                                                                             )
                                                                );
                                                    break;
                                                case 0x02://gdt
                                                    this.Invoke(new EventHandler(delegate
                                                                                    {
                                                                                        gdt_UsedCounter = theRecHeadUnion.m_UsedCounter;
                                                                                        gdt_RemainCounter = theRecHeadUnion.m_RemainCounter;
                                                                                        gdt_TotalCounter = theRecHeadUnion.m_TotalCounter;
                                                                                        GDTinfo.Text = "已用:" + theRecHeadUnion.m_UsedCounter + ", 剩余:" + theRecHeadUnion.m_RemainCounter + ", 容量:" + theRecHeadUnion.m_TotalCounter;

                                                                                        dataSet2.Tables[0].Clear();
                                                                                    }
                                                                             )
                                                                );
                                                    break;
                                                case 0x03://moh
                                                    this.Invoke(new EventHandler(delegate
                                                                                    {
                                                                                        moh_UsedCounter = theRecHeadUnion.m_UsedCounter;
                                                                                        moh_RemainCounter = theRecHeadUnion.m_RemainCounter;
                                                                                        moh_TotalCounter = theRecHeadUnion.m_TotalCounter;
                                                                                        MOHinfo.Text = "已用:" + theRecHeadUnion.m_UsedCounter + ", 剩余:" + theRecHeadUnion.m_RemainCounter + ", 容量:" + theRecHeadUnion.m_TotalCounter;

                                                                                        dataSet3.Tables[0].Clear();
                                                                                    }
                                                                             )
                                                                );
                                                    break;
                                                default:
                                                    break;
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                // Reset after every complete frame, whether it passed the check or
                                // not, so the next 0xff starts a fresh frame.
                                Com_fillidx = 0;
                                framelength = 0;
                                bFilling = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading or dispatching drops the partial frame, including
                // one thrown inside an Invoke and passed back to this thread. The rest of this
                // call's bytes are not read and stay in the port's buffer.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Drops a frame started by 0xff that did not complete before the tick, then waits for a
        /// new start byte. Disabling itself makes the timer fire once per started frame; the next
        /// start byte enables it again.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {


            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Keep-alive: resends the same connect frame every 2500 ms. Each 0x01 answer then restarts
        /// ConnChkTimer.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            Byte[] connectframe = { 0xff, 0x05, 0x01, 0x02, 0x00 };
            connectframe[4] = CRC_8.CRC8(connectframe, 4);
            serialPort1.Write(connectframe, 0, 5);
        }

        /// <summary>
        /// Refuses to close while serialPort1 is open. The user has to disconnect and let the 0xf1
        /// reply or ConnChkTimer close the port first.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen == true)
            {
                MessageBox.Show("退出前请断开联机.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Requests the record headers with command 0x16, whose answers are handled in the 0x16
        /// case. It is called from the first 0x01 reply after a connect, and does nothing when the
        /// port is closed.
        /// </summary>
        private void SendGetHead()
        {
            Byte[] framehead = { 0xff, 0x06, 0x16, 0x55, 0xAA, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                framehead[5] = CRC_8.CRC8(framehead, 5);
                serialPort1.Write(framehead, 0, 6);
            }
        }
        /// <summary>
        /// Command 0x10 with no body. Frames coming back with code 0x10 are the ones the receive
        /// handler turns into MOA rows.
        /// </summary>
        private void SendGetMOARecord()
        {
            Byte[] getmoarecframe = { 0xff, 0x04, 0x10, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                getmoarecframe[3] = CRC_8.CRC8(getmoarecframe, 3);
                serialPort1.Write(getmoarecframe, 0, 4);
            }
        }
        /// <summary>
        /// Command 0x12. Frames coming back with code 0x12 become GDT rows.
        /// </summary>
        private void SendGetGDTRecord()
        {
            Byte[] getgdtrecframe = { 0xff, 0x04, 0x12, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                getgdtrecframe[3] = CRC_8.CRC8(getgdtrecframe, 3);
                serialPort1.Write(getgdtrecframe, 0, 4);
            }
        }
        /// <summary>
        /// Command 0x14. Frames coming back with code 0x14 become insulation rows.
        /// </summary>
        private void SendGetMOHRecord()
        {
            Byte[] getmohrecframe = { 0xff, 0x04, 0x14, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                getmohrecframe[3] = CRC_8.CRC8(getmohrecframe, 3);
                serialPort1.Write(getmohrecframe, 0, 4);
            }
        }
        /// <summary>
        /// Command 0x11 with the fixed bytes 0xde and 0x00 before the check byte, six bytes in all.
        /// Frames coming back with code 0x11 are ignored, so MOAinfo keeps its old counts until a
        /// header arrives.
        /// </summary>
        private void SendClearMOARecord()
        {
            Byte[] clearmoarecframe = { 0xff, 0x06, 0x11, 0xde, 0x00, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                clearmoarecframe[5] = CRC_8.CRC8(clearmoarecframe, 5);
                serialPort1.Write(clearmoarecframe, 0, 6);
            }
        }
        /// <summary>
        /// Command 0x13 with the same fixed body as the MOA clear. The counts in GDTinfo are not
        /// touched here.
        /// </summary>
        private void SendClearGDTRecord()
        {
            Byte[] cleargdtrecframe = { 0xff, 0x06, 0x13, 0xde, 0x00, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                cleargdtrecframe[5] = CRC_8.CRC8(cleargdtrecframe, 5);
                serialPort1.Write(cleargdtrecframe, 0, 6);
            }
        }
        /// <summary>
        /// Command 0x15 with the same fixed body. The counts in MOHinfo are not touched here.
        /// </summary>
        private void SendClearMOHRecord()
        {
            Byte[] clearmohrecframe = { 0xff, 0x06, 0x15, 0xde, 0x00, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                clearmohrecframe[5] = CRC_8.CRC8(clearmohrecframe, 5);
                serialPort1.Write(clearmohrecframe, 0, 6);
            }
        }
        /// <summary>
        /// Sends the PC clock under command 0xa2 as six bytes: year minus 2000, month, day, hour,
        /// minute and second. This matches the byte order the record overlays read back. The
        /// receive handler has no case for 0xa2.
        /// </summary>
        private void SetTimeButton_Click(object sender, EventArgs e)
        {
            Byte[] settimeframe = { 0xff, 0x0a, 0xa2, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                // A four-digit year Y becomes the byte Y - 2000. DateTime.Now is read again for
                // each field.
                settimeframe[3] = (Byte)(DateTime.Now.Year - 2000);
                settimeframe[4] = (Byte)(DateTime.Now.Month);
                settimeframe[5] = (Byte)(DateTime.Now.Day);
                settimeframe[6] = (Byte)(DateTime.Now.Hour);
                settimeframe[7] = (Byte)(DateTime.Now.Minute);
                settimeframe[8] = (Byte)(DateTime.Now.Second);
                settimeframe[9] = CRC_8.CRC8(settimeframe, 9);
                serialPort1.Write(settimeframe, 0, 10);
            }
        }

        /// <summary>
        /// Empties the grid before asking, so a repeated read does not add a second copy of the
        /// log.
        /// </summary>
        private void MOAGetButton_Click(object sender, EventArgs e)
        {
            dataSet1.Tables[0].Clear();
            SendGetMOARecord();
        }

        /// <summary>
        /// Clears the local copy at once without waiting for an answer.
        /// </summary>
        private void MOAClrButton_Click(object sender, EventArgs e)
        {
            dataSet1.Tables[0].Clear();
            SendClearMOARecord();
        }

        /// <summary>
        /// Offers MOV_LOG as the default file name.
        /// </summary>
        private void MOAExportButton_Click(object sender, EventArgs e)
        {
            ExportDataToExcel(dataSet1.Tables[0], "MOV_LOG");
        }

        /// <summary>
        /// Clears the GDT grid, then asks for its records.
        /// </summary>
        private void GDTGetButton_Click(object sender, EventArgs e)
        {
            dataSet2.Tables[0].Clear();
            SendGetGDTRecord();
        }

        /// <summary>
        /// Clears the GDT grid, then sends the GDT clear command.
        /// </summary>
        private void GDTClrButton_Click(object sender, EventArgs e)
        {
            dataSet2.Tables[0].Clear();
            SendClearGDTRecord();
        }

        /// <summary>
        /// Offers GDT_LOG as the default file name.
        /// </summary>
        private void GDTExportButton_Click(object sender, EventArgs e)
        {
            ExportDataToExcel(dataSet2.Tables[0], "GDT_LOG");
        }

        /// <summary>
        /// Clears the insulation grid, then asks for its records.
        /// </summary>
        private void MOHGetButton_Click(object sender, EventArgs e)
        {
            dataSet3.Tables[0].Clear();
            SendGetMOHRecord();
        }

        /// <summary>
        /// Clears the insulation grid, then sends its clear command.
        /// </summary>
        private void MOHClrButton_Click(object sender, EventArgs e)
        {
            dataSet3.Tables[0].Clear();
            SendClearMOHRecord();
        }

        /// <summary>
        /// Offers MOH_LOG as the default file name.
        /// </summary>
        private void MOHExportButton_Click(object sender, EventArgs e)
        {
            ExportDataToExcel(dataSet3.Tables[0], "MOH_LOG");
        }

        //默认参数FileName为Excel文件名。
        public void ExportDataToExcel(DataTable Table, string FileName)
        {
            // Writes the table as tab-separated text under an .xls name: one header line of
            // DataTable column names, then one line per row. Names and order come from the
            // DataTable, not the grid. The headers therefore carry no units such as (V), and the
            // GDT preset column comes last. Cancelling the dialog writes nothing.
            SaveFileDialog s = new SaveFileDialog();
            s.Title = "Export Excel File";
            s.Filter = "Microsoft Office Excel 工作簿(*.xls)|*.xls";
            s.FilterIndex = 1;
            s.AddExtension = true;
            s.RestoreDirectory = true;
            // The dialog adds the .xls extension when the user types a name without one.
            s.FileName = FileName;   //Init file name.


            if (s.ShowDialog() == DialogResult.OK)
            {
                string file = s.FileName;
                int totalCount = Table.Rows.Count;
                // Maximum is the row count and row i sets Value to i + 1, so the bar is full at
                // the last row. With no rows, only the header line is written.
                ExportProgressBar.Maximum = totalCount;
                ExportProgressBar.Visible = true;


                Stream myStream = s.OpenFile();
                // The gb2312 encoding writes the Chinese column names and texts such as 合格 in that
                // code page, not UTF-8.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                string str = "";
                try
                {
                    //write columns name
                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        if (j > 0)
                        {
                            str += "\t";
                        }
                        str += Table.Columns[j].ColumnName;
                    }
                    sw.WriteLine(str);
                    //写入数据
                    for (int i = 0; i < totalCount; i++)
                    {
                        // For 50 rows, Maximum is 50 and the bar reaches 50 on the last row.
                        ExportProgressBar.Value = i + 1;
                        // Lets the progress bar repaint. Other queued UI work, such as rows added
                        // by Invoke, can run between rows; only the rows there at the press are
                        // written.
                        Application.DoEvents();

                        string tempStr = "";
                        for (int j = 0; j < Table.Columns.Count; j++)
                        {
                            if (j > 0)
                            {
                                tempStr += "\t";
                            }
                            // DBNull cells, such as an empty verdict or mode, become empty
                            // strings, so every line keeps the same number of tabs.
                            tempStr += Table.Rows[i][j].ToString();
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ExportProgressBar.Visible = false;
                    // This return skips the open prompt; the finally block still runs before it
                    // leaves.
                    return;
                }
                finally
                {
                    // These closes repeat those at the end of the try block. Closing an already
                    // closed StreamWriter or Stream has no further effect.
                    sw.Close();
                    myStream.Close();
                }
                // If the user agrees, the saved path is passed to Process.Start.
                if (MessageBox.Show("导出成功，现在就打开吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(file);//打开excel
                }
                ExportProgressBar.Visible = false;
            }
        }

        /// <summary>
        /// Fires when 3500 ms pass with no 0x01, record or header frame to restart it, including
        /// after a disconnect request that got no 0xf1 reply. It runs on the UI thread, so the
        /// sleeps and spin block the form, and the this.Invoke below runs its delegate at once on
        /// this same thread.
        /// </summary>
        private void ConnChkTimer_Tick(object sender, EventArgs e)
        {
            //没有连接检测包，也不能回连检测包，直接断开算了。
            System.Threading.Thread.Sleep(100);
            // Same drain-and-discard sequence as the 0xf1 reply. Here the port is closed on a
            // worker thread: Close waits for a running receive handler, which may itself wait in
            // Invoke for this thread.
            do { } while (serialPort1.BytesToWrite != 0);
            serialPort1.DiscardInBuffer();
            System.Threading.Thread.Sleep(100);
            new System.Threading.Thread(serialPort1.Close).Start();
            this.Invoke(new EventHandler(delegate
                                            {
                                                ConnectButton.Text = "联机";
                                                AlarmInfo.Text = "未联机";
                                                // Stopping both timers ends the keep-alive writes
                                                // and stops this tick from repeating once the port
                                                // is closed.
                                                ConnChkTimer.Stop();
                                                ConnectTimer.Enabled = false;
                                                SetTimeButton.Enabled = false;
                                                SetOrgButton.Enabled = false;
                                            }
                                     )
                        );

            // Set directly rather than inside the Invoke; this handler is already on the UI
            // thread.
            MOAGetButton.Enabled = false;
            GDTGetButton.Enabled = false;
            MOHGetButton.Enabled = false;
            MOAClrButton.Enabled = false;
            GDTClrButton.Enabled = false;
            MOHClrButton.Enabled = false;
        }

        /// <summary>
        /// Sends command 0x17 with two fixed body bytes, without asking the user to confirm. A
        /// frame coming back with code 0x17 falls to the default case and is ignored.
        /// </summary>
        private void SetOrgButton_Click(object sender, EventArgs e)
        {
            Byte[] setorgframe = { 0xff, 0x06, 0x17, 0xd3, 0x3d, 0x00 };
            if (serialPort1.IsOpen == true)
            {
                setorgframe[5] = CRC_8.CRC8(setorgframe, 5);
                serialPort1.Write(setorgframe, 0, 6);
            }
        }


    }
}
