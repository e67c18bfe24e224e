/*
 * Checks a stored license file against this machine and enforces a trial period, ending the
 * process when the check fails. ValidateLicense reads the file from the common application data
 * folder, Triple-DES decrypts it and splits it into licensee, key, start stamp, last-run stamp and
 * one more field. It builds an identity string from the licensee and a volume serial, then
 * encrypts that string into encryptedId. The key is unwrapped over a number of rounds taken from
 * characters of encryptedId. Unless the unwrapped key scores 100 against the id, the two stamps,
 * read by ParseStamp, decide whether TrialGuard.Expired is set and the process exits.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using PdfImageExtractor;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace FlagImaging
{
class LicenseChecker 
    {
        public static string LicenseText = "";
        public static string LicenseHint = "";

        /// <summary>
        /// Writes the serial of the volume named by rootPathName into volumeSerialNumber. The
        /// volume label and file system name go into the two buffers, up to the sizes passed.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string rootPathName,
            StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber,
            ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer,
            uint fileSystemNameSize);

        public static void ValidateLicense()
        {
            // Every exception raised inside this try is replaced by one exception with the ",W2 X"
            // suffix, so callers see only that message. This includes the ones thrown by the inner
            // catches with their own messages.
            try
            {
                String licenseData;
                // Any read failure, such as a missing file, becomes a generic exception. The
                // decoded relative path is appended with no separator added here.
                try
                {
                    using (StreamReader loReader = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                        TextUtil.Decode("oY2G.j044OA51JBBPd.dRcS2R1XKc737j2uqQf"))) { licenseData = loReader.ReadToEnd(); }
                }
                catch (Exception)
                { throw new Exception(TextUtil.Decode("XJ8/n2129I7LbFthbT0XrA") + ",K-Jwrj55CW8:1, x"); }

                String rootPath = TextUtil.Decode("crn-52131XeXUEAbE4LpPrkB6PFXw6RID-X1D");
                UInt32 volumeSerial = new UInt32();
                UInt32 maxComponentLength = new UInt32();
                StringBuilder nameBuffer = new StringBuilder(256);
                // Despite its name, this receives the file system flags; the serial used later is
                // volumeSerial.
                UInt32 serNumBuffer = new UInt32();
                StringBuilder typeBuffer = new StringBuilder(256);
                try
                {
                    // Passing each StringBuilder's Capacity tells the API it may write up to 256
                    // characters into each buffer.
                    long returnVal = GetVolumeInformation(rootPath, nameBuffer,
                    Convert.ToUInt32(nameBuffer.Capacity), ref volumeSerial, ref maxComponentLength, ref serNumBuffer,
                    typeBuffer, Convert.ToUInt32(typeBuffer.Capacity));
                }
                catch { throw new Exception(TextUtil.Decode("XJ8/n2129I7LbFthbT0XrA") + "0, 1 x"); }
                String licensee, encodedKey, encryptedId;
                String[] parts;
                try
                {
                    byte[] rawBytes = Convert.FromBase64String(licenseData);
                    licenseData = Encoding.ASCII.GetString(rawBytes);

                    // Key and IV are ASCII bytes of decoded strings. TripleDES accepts only 16 or
                    // 24 byte keys and an 8 byte IV, so other lengths throw and end in the catch
                    // below.
                    byte[] desKey = Encoding.ASCII.GetBytes(TextUtil.Decode("sW8O2ho8At5LJV8DZzRHvEkPy"));
                    byte[] HexDevice = Encoding.ASCII.GetBytes(TextUtil.Decode("wm49iwOqcUUZd3SFzHTP"));

                    byte[] cipherBytes = rawBytes;
                    Byte[] toEncryptArray = new Byte[0];
                    TripleDES DES = TripleDES.Create();
                    DES.IV = HexDevice; DES.Key = desKey;
                    // Zero padding means the decrypted text may end in '\0' characters, which
                    // ASCII decoding keeps.
                    DES.Mode = CipherMode.CBC; DES.Padding = PaddingMode.Zeros;
                    ICryptoTransform DESEncrypt = DES.CreateDecryptor();
                    // Decrypts the Base64-decoded file bytes; a cipher length that is not a
                    // multiple of 8 throws.
                    toEncryptArray = DESEncrypt.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                    licenseData = Encoding.ASCII.GetString(toEncryptArray);
                }

                catch (Exception)
                { throw new Exception(TextUtil.Decode("XJ8/n2129I7LbFthbT0XrA") + ", 1, XJ8/n2129I7LbFthbT0XrA,0 x"); }

                // Splits on a decoded separator and keeps empty entries. Fewer than five parts
                // makes the indexing below throw, which ends in the outer catch.
                parts = licenseData.Split(new String[] { TextUtil.Decode(ResourceStrings.Get(29737)) }, StringSplitOptions.None);

                licensee = parts[0];
                // The licensee reaches frmAbout.LDT before any check runs, so it is set even when
                // validation fails later.
                frmAbout.LDT = licensee;

                encodedKey = parts[1];
                String volumeSerialText = Convert.ToString(volumeSerial);
                String startStamp = parts[2];
                String lastRunStamp = parts[3];
                String reserved = parts[4];
                // The same decoded delimiter goes before, between and after three values: the
                // licensee, the volume serial in decimal, and a further decoded value.
                String machineText = TextUtil.Decode(ResourceStrings.Get(29776)) + licensee +
                    TextUtil.Decode(ResourceStrings.Get(29776)) + volumeSerialText +
                    TextUtil.Decode(ResourceStrings.Get(29776)) + TextUtil.Decode(ResourceStrings.Get(29801)) +
                    TextUtil.Decode(ResourceStrings.Get(29776));

                encryptedId = "";
                try
                {
                    String plainText = machineText;
                    // Key and IV are fixed, so the same licensee and volume serial always give the
                    // same encryptedId.
                    Byte[] idKey = Encoding.ASCII.GetBytes(TextUtil.Decode("smTrDqlfCw3JXemsixaMQ"));
                    Byte[] idIV = Encoding.ASCII.GetBytes(TextUtil.Decode("zDqKO5LvD9I6ZbF2-cRjCw"));
                    byte[] plainBytes = Encoding.ASCII.GetBytes(plainText);
                    Byte[] cipherResult = new Byte[0];
                    TripleDES DES1 = TripleDES.Create();
                    DES1.IV = idIV; DES1.Key = idKey;
                    DES1.Mode = CipherMode.CBC; DES1.Padding = PaddingMode.Zeros;
                    ICryptoTransform DESEncrypt = DES1.CreateEncryptor();
                    cipherResult = DESEncrypt.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                    encryptedId = Convert.ToBase64String(cipherResult);
                }
                catch (Exception)
                { throw new Exception(TextUtil.Decode(ResourceStrings.Get(29902))); }



                // upperTotal is -188 and slotCount is 94, so slots has 100 entries and an upper
                // bound of 99. The array serves only to supply that bound.
                int upperTotal = -230 + 42, slotCount = upperTotal / -2;
                String[] slots = new String[slotCount + 4 + 2];
                // Takes characters of encryptedId by position: 4th, 13th, and third and twelfth
                // from the end. An id shorter than 13 characters makes Substring throw. Char.Parse
                // of a one-character string returns that character, and the casts give its code.
                int fourthChar = (int)((float)(Char.Parse(encryptedId.Substring(3, 1))));
                char thirteenthChar = Char.Parse(encryptedId.Substring(12, 1));
                int lastThirdChar = (int)((float)(Char.Parse(encryptedId.Substring(encryptedId.Length - 3, 1))));
                int lastTwelfthChar = (int)((float)(Char.Parse(encryptedId.Substring(encryptedId.Length - 12, 1))));

                // % binds tighter than ^, so fourthChar is reduced mod 5 before the XOR, and the
                // result is always 3 to 14. Example: codes 65 for lastThirdChar, 66 for fourthChar
                // and 67 for lastTwelfthChar give 65^1=64, 64%24=16, 16+7=23, 23%12=11, so rounds
                // is 14.
                int rounds = ((lastThirdChar ^ fourthChar % 5) % 24 + lastTwelfthChar % 12) % 12 + 3;
                Byte[] keyBytes = new Byte[0];
                // Each round Base64-decodes the current key string, decrypts it and trims '\0'.
                // The loop runs at least once, and every intermediate result must itself be valid
                // Base64.
                do
                {
                    Byte[] cipherKey = null;
                    try
                    {
                        cipherKey = Convert.FromBase64String(encodedKey);
                        Byte[] DesKey = Encoding.ASCII.GetBytes(TextUtil.Decode("nxjJwUljpXM"));
                        Byte[] HexDevice = Encoding.ASCII.GetBytes(TextUtil.Decode("sI/1PHURm-s"));
                        TripleDES DES1 = TripleDES.Create();
                        DES1.IV = HexDevice;
                        DES1.Key = DesKey;
                        DES1.Mode = CipherMode.CBC;
                        DES1.Padding = PaddingMode.Zeros;
                        ICryptoTransform DESDecrypt = DES1.CreateDecryptor();
                        keyBytes = DESDecrypt.TransformFinalBlock(cipherKey, 0,
                        cipherKey.Length);
                        encodedKey = Encoding.ASCII.GetString(keyBytes).Trim(new char[] { '\0' });
                        keyBytes = Encoding.ASCII.GetBytes(encodedKey);
                    }
                    catch (Exception) { encodedKey = "don't match"; break; }
                    rounds--;
                }
                while (rounds > 0);

                Levenshtein levenshtein = new Levenshtein();
                // matchScore is 100 minus the value levenshtein.iLD returns for the id plus a
                // decoded suffix against the key. It is 100 only when that value is 0.
                Int32 matchScore = 100 - (levenshtein.iLD(encryptedId + TextUtil.Decode("0drdGRLjHSO995AccUufSXOzlg7Xp")
                    , encodedKey));
                // With an upper bound of 99, the two tests together hold for every matchScore
                // except 100. So the trial-date checks run unless the score is exactly 100.
                if (matchScore - 1 < slots.GetUpperBound(0)
                   || matchScore - 1 > slots.GetUpperBound(0))
                {
                    // startDate defaults to now. An unparseable start stamp exits the process when
                    // the decoded subkey exists under HKEY_CURRENT_USER.
                    DateTime startDate = DateTime.Now;
                    try
                    { startDate = ParseStamp(startStamp); }
                    catch
                    {
                        RegistryKey userKey = Registry.CurrentUser;
                        userKey = userKey.OpenSubKey(
                            TextUtil.Decode("mix8rmipwTokUztejJ1Ysw347msVc7aKFHNjl9pCI9_Mt_dbnS.SwMW01"));
                        if (userKey != null)
                        { Environment.Exit(0); }
                    }
                    // The last-run stamp gets the same default and the same registry handling.
                    DateTime lastRunDate = DateTime.Now;
                    try
                    { lastRunDate = ParseStamp(lastRunStamp); }
                    catch
                    {
                        RegistryKey userKey = Registry.CurrentUser;
                        userKey = userKey.OpenSubKey(
                            TextUtil.Decode("mix8rmipwTokUztejJ1Ysw347msVc7aKFHNjl9pCI9_Mt_dbnS.SwMW01"));
                        if (userKey != null)
                        { Environment.Exit(0); }
                    }
                    DateTime now = DateTime.Now;
                    // A clock earlier than the start stamp or the last-run stamp counts as
                    // expired, and the process exits with code 0.
                    if (now.CompareTo(startDate) < 0)
                    {
                        TrialGuard.Expired = true;
                        Environment.Exit(0);
                    }
                    else if (System.DateTime.Now.CompareTo(lastRunDate) < 0)
                    {
                        TrialGuard.Expired = true;
                        Environment.Exit(0);
                    }
                    else
                    {
                        // The trial length in days is a decoded number, and a parse failure there
                        // ends in the outer catch. The process ends once start plus that many days
                        // is earlier than now.
                        DateTime endDate = startDate.AddDays(int.Parse(
                            TextUtil.Decode("5oM7HRA.etjsKN_dh1chjXzE7g6kL2A.fUZPs0XR4NeqKSTjn_")));
                        if (endDate.CompareTo(System.DateTime.Now) < 0)
                        {
                            TrialGuard.Expired = true;
                            Environment.Exit(0);
                        }
                    }
                }
            }
            catch { throw new Exception(TextUtil.Decode("XJ8/n2129I7LbFthbT0XrA") + ",W2 X"); }
        }

        /// <summary>
        /// Reads a 14-digit stamp as a four-digit year followed by two-digit month, day, hour,
        /// minute and second. Shorter input or out-of-range fields throw, and both callers catch
        /// that.
        /// </summary>
        private static DateTime ParseStamp(string stamp)
        {
            return new DateTime(int.Parse(stamp.Substring(0, 4)),
                   int.Parse(stamp.Substring(4, 2)),
                   int.Parse(stamp.Substring(6, 2)),
                   int.Parse(stamp.Substring(8, 2)),
                   int.Parse(stamp.Substring(10, 2)),
                   int.Parse(stamp.Substring(12, 2)));
        }
    }
}
