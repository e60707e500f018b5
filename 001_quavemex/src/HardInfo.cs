/*
 * Implements a registration and trial check tied to the machine. A machine code is built from the
 * first processor's ID plus the C: volume serial number. getRNum then maps it, character by
 * character, to a registration code through the shared static intCode, Charcode and intNumber
 * tables. Reg and RegInit store a code with an expiry day count, DES-encrypted, in a hidden system
 * file in the system directory. The Verify overloads and Verify2 read that file back, accept a
 * matching code outright and otherwise check the remaining trial days.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Management;

namespace quavemex
{
    /// <summary>
    /// Every member is static, so all callers share the tables and the file path below.
    /// </summary>
    public class HardInfo
    {

        //过期天数
        static int DAY_INVALID = 20;
        //注册文件名
        static string SYSKEY = Environment.SystemDirectory + "\\mspkvip.key";
        //--------------------------------------------------
        //以下是生成注册码必须常量
        //--------------------------------------------------
        static int[] intCode = new int[127];               //存储密钥
        /// <summary>
        /// Index 0 of intCode, intNumber and Charcode is never filled; entries 1 to 24 hold the 24
        /// machine-code characters and their transformed values. Because these arrays are static,
        /// concurrent getRNum calls share and overwrite them.
        /// </summary>
        static int[] intNumber = new int[25];              //存储序列号和机器码的 ASCii值
        static char[] Charcode = new char[25];                //存储 机器码字符串


        /////////////////////////////////////////////////////////
        //
        // 获取硬盘卷标号
        //
        /////////////////////////////////////////////////////////
        private static string GetDiskVolumeSerialNumber()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            // Get loads this WMI instance's properties before VolumeSerialNumber is read from it.
            ManagementObject dsk = new ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            dsk.Get();
            return dsk.GetPropertyValue("VolumeSerialNumber").ToString();
        }

        ///////////////////////////////////////////////////////
        //
        // 获取CPU 序列号
        //
        /////////////////////////////////////////////////////////
        private static string getCpu()
        {
            string strCpu = null;
            // Only the first processor instance is used. If there is none, strCpu stays null, and
            // the concatenation in getMNum treats that as an empty string.
            ManagementClass myCpu = new ManagementClass("win32_Processor");
            ManagementObjectCollection myCpuConnection = myCpu.GetInstances();
            foreach (ManagementObject myObject in myCpuConnection)
            {
                strCpu = myObject.Properties["Processorid"].Value.ToString();
                break;
            }
            return strCpu;

        }

        ///////////////////////////////////////////////////////
        //
        // 获取机器码
        //
        /////////////////////////////////////////////////////////
        public static string getMNum()
        {
            string strNum = getCpu() + GetDiskVolumeSerialNumber();
            // Substring throws ArgumentOutOfRangeException when the combined string is shorter
            // than 24 characters; otherwise the result is exactly the 24 characters getRNum reads.
            string shortNum = strNum.Substring(0, 24);
            return shortNum;
        }

        /////////////////////////////////////////////////////////
        //
        // 初始化密钥表
        //
        /////////////////////////////////////////////////////////
        private static void setIntCode()
        {

            // The loop starts at 1, so intCode[0] stays 0. Each entry is its index modulo 9, for
            // example intCode[65] = 65 % 9 = 2. The table has 127 entries, so only character codes
            // 0 to 126 can be looked up.
            for (int i = 1; i < intCode.Length; i++)
            {
                intCode[i] = i % 9;
            }
        }

        /////////////////////////////////////////////////////////
        //
        // 获取注册码
        //
        /////////////////////////////////////////////////////////
        public static string getRNum()
        {
            string strMNum = getMNum();

            return getRNum(strMNum);
        }

        /////////////////////////////////////////////////////////
        //
        // 获取注册码
        //
        /////////////////////////////////////////////////////////
        public static string getRNum(string strMNum)
        {
            // The table is refilled on every call. strMNum must have at least 24 characters, or
            // the Substring in the next loop throws.
            setIntCode();
            //----------------------------------
            //分解机器码
            //----------------------------------
            for (int i = 1; i < (Charcode.Length); ++i)
                Charcode[i] = Convert.ToChar(strMNum.Substring(i - 1, 1));
            // Each value is the character code plus intCode at that code: 'A' is 65 and
            // intCode[65] is 2, giving 67. A character code of 127 or more falls outside intCode
            // and throws IndexOutOfRangeException.
            for (int i = 1; i < (intNumber.Length); ++i)
            {
                intNumber[i] = intCode[Convert.ToInt32(Charcode[i])] + Convert.ToInt32(Charcode[i]);
            }
            //----------------------------------
            //变换注册码码
            //----------------------------------
            string strRNum = "";
            for (int i = 1; i < intNumber.Length; i++)
            {
                // Digits and letters are kept, values above 'z' drop by 10, and all others drop by
                // 9. Traced: 'A' gives 67, kept as 'C'. 'z' is 122 and 122 % 9 = 5, so 127 becomes
                // 117, 'u'. '9' is 57 and 57 % 9 = 3, so 60 becomes 51, '3'.
                if (intNumber[i] >= 48 && intNumber[i] <= 57)
                    strRNum += Convert.ToChar(intNumber[i]).ToString();
                else if (intNumber[i] >= 65 && intNumber[i] <= 90)
                    strRNum += Convert.ToChar(intNumber[i]).ToString();
                else if (intNumber[i] >= 97 && intNumber[i] <= 122)
                    strRNum += Convert.ToChar(intNumber[i]).ToString();
                else if (intNumber[i] > 122)
                    strRNum += Convert.ToChar(intNumber[i] - 10).ToString();
                else
                    strRNum += Convert.ToChar(intNumber[i] - 9).ToString();
            }
            // One output character per machine-code character, so the result is 24 characters
            // long.
            return strRNum;
        }


        /// <summary>
        /// 本函数将在第一次运行本软件自动调用，运行该函数后本软件将可以试用n天，软件过期将无法使用
        /// 
        /// </summary>
        /// <param name="szReg">,不管如何设置n=DAY_INVALID天</param>
        private static void RegInit(string szReg)
        {
            // An empty code writes nothing.
            if (szReg.Length < 1)
            {
                return;
            }

            //写入szReg和试用日期文件，试用期为DAY_INVALID天
            DateTime time_now = DateTime.Now;
            time_now = time_now.AddDays(DAY_INVALID);
            // TotalDays gives the expiry moment (now plus DAY_INVALID days) as a fractional day
            // count from DateTime.MinValue. The Verify methods measure the current time the same
            // way.
            TimeSpan ts = new TimeSpan(time_now.Ticks);
            string szContent = String.Format("{0:s}\x07{1:G}", szReg, ts.TotalDays);

            byte[] bf = System.Text.Encoding.Default.GetBytes(szContent);
            DES des = new DES();
            byte[] std = des.Encrypt(bf);

            try
            {
                // The existing file is deleted first because FileMode.CreateNew fails when the
                // file already exists.
                if (File.Exists(SYSKEY))
                {
                    File.Delete(SYSKEY);
                }
                FileStream fs = File.Open(SYSKEY, FileMode.CreateNew);
                fs.Write(std, 0, std.Length);
                fs.Flush();
                fs.Close();

                //设置文件隐藏和系统属性
                File.SetAttributes(SYSKEY, FileAttributes.Hidden | FileAttributes.System);
            }
            catch (IOException ioex)
            {
            }
        }

        /////////////////////////////////////////////////////////
        //
        // 写注册文件
        //
        /////////////////////////////////////////////////////////
        public static bool Reg(string szReg)
        {
            if (szReg.Length < 1) return false;
            // Only the code computed for this machine is stored; any other code returns false and
            // leaves the file as it was.
            if (getRNum() != szReg) return false;
            //写入szReg和试用日期文件，试用期为DAY_INVALID天
            DateTime time_now = DateTime.Now;
            time_now = time_now.AddDays(DAY_INVALID);
            TimeSpan ts = new TimeSpan(time_now.Ticks);
            string szContent = String.Format("{0:s}\x07{1:G}", szReg, ts.TotalDays);

            byte[] bf = System.Text.Encoding.Default.GetBytes(szContent);
            DES des = new DES();
            byte[] std = des.Encrypt(bf);

            try
            {
                if (File.Exists(SYSKEY))
                {
                    File.Delete(SYSKEY);
                }
                FileStream fs = File.Open(SYSKEY, FileMode.CreateNew);
                fs.Write(std, 0, std.Length);
                fs.Flush();
                fs.Close();

                //设置文件隐藏和系统属性
                File.SetAttributes(SYSKEY, FileAttributes.Hidden | FileAttributes.System);
            }
            catch (IOException ioex)
            {
                // Only IOException becomes false. Other failures, such as
                // UnauthorizedAccessException when the system directory cannot be written, reach
                // the caller.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读注册文件并判断是否过期
        /// </summary>
        /// <param name="szReg">当前注册码，如果与注册文件中相同则表明为正式版软件</param>
        /// <returns>如果返回true表明还可以使用</returns>
        public static bool Verify(string szReg)
        {
            //szReg为当前注册码，与注册文件中相同则表明为正式版软件

            byte[] bf = null;
            try
            {
                // A missing or unreadable file gives false through the IOException catch.
                FileStream fs = new FileStream(SYSKEY, FileMode.Open);
                bf = new byte[fs.Length];
                fs.Read(bf, 0, bf.Length);
                fs.Close();
            }
            catch (IOException ioex)
            {
                return false;
            }

            DES des = new DES();
            // Decrypt runs outside the try, so a CryptographicException from a damaged file
            // reaches the caller instead of returning false.
            byte[] rbf = des.Decrypt(bf);

            string szSrcTxt = System.Text.Encoding.Default.GetString(rbf);
            int ipos = szSrcTxt.IndexOf('\x07');
            // ipos < 1 covers both a missing separator (-1) and an empty stored code (0).
            if (ipos < 1) return false;

            string szCurReg = szSrcTxt.Substring(0, ipos);
            string szDays = szSrcTxt.Substring(ipos + 1, szSrcTxt.Length - ipos - 1);
            double dOld = Convert.ToDouble(szDays);

            //判断注册码是否正确
            if (szReg == szCurReg)
            {
                // A stored code equal to szReg counts as registered, and no expiry check is made.
                return true;
            }

            //计算日期
            TimeSpan time_now = new TimeSpan(DateTime.Now.Ticks);
            // The remaining days must lie strictly between 0 and DAY_INVALID. With 20 days, a file
            // written 5.5 days ago leaves 14.5 and passes; a day count already passed, or more
            // than 20 days ahead, fails.
            if (dOld - time_now.TotalDays > 0 && dOld - time_now.TotalDays < DAY_INVALID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 读注册文件并判断是否过期
        /// </summary>
        /// <param name="szReg">当前注册码，如果与注册文件中相同则表明为正式版软件</param>
        /// <returns>返回还可以试用的天数</returns>
        public static int Verify2(string szReg)
        {
            //szReg为当前注册码，与注册文件中相同则表明为正式版软件

            byte[] bf = null;
            try
            {
                FileStream fs = new FileStream(SYSKEY, FileMode.Open);
                bf = new byte[fs.Length];
                fs.Read(bf, 0, bf.Length);
                fs.Close();
            }
            catch (IOException ioex)
            {
                return 0;
            }

            DES des = new DES();
            byte[] rbf = des.Decrypt(bf);

            string szSrcTxt = System.Text.Encoding.Default.GetString(rbf);
            int ipos = szSrcTxt.IndexOf('\x07');
            if (ipos < 1) return 0;

            string szCurReg = szSrcTxt.Substring(0, ipos);
            string szDays = szSrcTxt.Substring(ipos + 1, szSrcTxt.Length - ipos - 1);
            double dOld = Convert.ToDouble(szDays);

            //判断注册码是否正确
            if (szReg == szCurReg)
            {
                // -1 marks a registered code, which keeps it distinct from 0 for a missing,
                // unreadable or expired file.
                return -1;
            }

            //计算日期
            TimeSpan time_now = new TimeSpan(DateTime.Now.Ticks);
            // These bounds are inclusive, and the cast truncates: 14.5 remaining days returns 14,
            // but 0.4 returns 0, the same value as an expired trial.
            if (dOld - time_now.TotalDays >= 0 && dOld - time_now.TotalDays <= DAY_INVALID)
            {
                return (int)(dOld - time_now.TotalDays);
            }
            return 0;
        }

        /// <summary>
        /// 读注册文件并判断是否过期
        /// 如果密钥文件不存在，则自动写入密钥文件，试用期为DAY_INVALID天
        /// </summary>
        /// <param name="szReg">当前注册码，如果与注册文件中相同则表明为正式版软件</param>
        /// <param name="curpath">当前程序目录，用于创建时间</param>
        /// <returns>如果返回true表明还可以使用</returns>
        public static bool Verify(string szReg, string curpath)
        {
            //szReg为当前注册码，与注册文件中相同则表明为正式版软件
            byte[] bf = null;
            try
            {
                // With no file, a trial starts only if curpath was created at most 10 days ago.
                // For a path created 3 days ago, creation plus 10 days lies 7 days after now,
                // Compare returns 1, and RegInit writes a new trial file.
                if (!File.Exists(SYSKEY)) //检查文件是否存在,没有重新创建密钥文件
                {
                    DateTime dt_now = DateTime.Now;
                    TimeSpan time_nows = new TimeSpan(dt_now.Ticks);

                    DateTime ftime = File.GetCreationTime(curpath); //可以导致用户修改文件系统时间，来达到无限试用
                    TimeSpan ftimespan = new TimeSpan(ftime.Ticks);
                    if (TimeSpan.Compare(ftimespan.Add(TimeSpan.FromDays(10)), time_nows) >= 0)
                    {
                        // RegInit swallows IOException, so true is returned even when the file
                        // could not be written.
                        RegInit("aaa");
                        return true;
                    }
                    else
                        return false;                 
                }
                FileStream fs = new FileStream(SYSKEY, FileMode.Open);
                bf = new byte[fs.Length];
                fs.Read(bf, 0, bf.Length);
                fs.Close();
            }
            catch (IOException ioex)
            {
                return false;
            }

            DES des = new DES();
            byte[] rbf = des.Decrypt(bf);

            string szSrcTxt = System.Text.Encoding.Default.GetString(rbf);
            int ipos = szSrcTxt.IndexOf('\x07');
            if (ipos < 1) return false;

            string szCurReg = szSrcTxt.Substring(0, ipos);
            string szDays = szSrcTxt.Substring(ipos + 1, szSrcTxt.Length - ipos - 1);
            double dOld = Convert.ToDouble(szDays);

            //判断注册码是否正确
            if (szReg == szCurReg)
            {
                return true;
            }

            //计算日期
            TimeSpan time_now = new TimeSpan(DateTime.Now.Ticks);

            // The bounds are inclusive, as in Verify2, unlike the strict bounds in the
            // one-argument Verify.
            if (dOld - time_now.TotalDays >= 0 && dOld - time_now.TotalDays <= DAY_INVALID)
            {
                return true;
            }
            return false;
        }

        
    }
}
