using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Microsoft.Win32;  // This is the registry library

namespace WelveLio.Versioning
{
    /// <summary>
    /// Keeps the trial dates and the full-version flag under a single HKCU subkey.
    /// </summary>
    public class VersionManager
    {
        private string keyString = @"Software\WelveLio";   //This is the key that will be set in both the user's
                                                            //Registry where we will check for the presence of an
                                                            //explicit existance of the fullVersion

       
        private int trialDays = 30;                         //This is how many trial days we are going to allow

        /// <summary>
        /// Returns the key from the Registry
        /// </summary>
        /// <returns></returns>
        public string getKey()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyString);
            if (rk != null)
            {
                return "Test"; ;
            }
            return "";
        }

        /// <summary>
        /// These are the states seen before checkTrial runs: expired, trial mode, and DaysRemaining
        /// 0.
        /// </summary>
        private bool expired = true;
        private bool trialMode = true;      // Default is trialMode = true
        private bool fullVersion = false;   // If they install they key, set isFullVersion property to true;
        private bool firstUse = false;
        private int daysRemaining;          // Number of trial days remaining
        /// <summary>
        /// DateInstalled and DateLastUsed are written in this form and read back with
        /// DateTime.Parse.
        /// </summary>
        private string dateFormat = "MM/dd/yyyy";
        private string salt = "SALT_PLACEHOLDER";
        private string error = "";

        /// <summary>
        /// Simple accessor method - 
        /// Will return the state of the trialMode
        /// </summary>
        public bool TrialMode
        {
            get { return trialMode; }
        }

        /// <summary>
        /// Simple accessor method - 
        /// Will return the state of fullVersion
        /// </summary>
        public bool FullVersion
        {
            get { return fullVersion; }
        }

        /// <summary>
        /// Simple accessor method - 
        /// Will return the state of firstUse
        /// </summary>
        public bool FirstUse
        {
            get { return firstUse; }
        }

        /// <summary>
        /// Simple accessor method - 
        /// Will return the number of days in the trial remaining
        /// </summary>
        public int DaysRemaining
        {
            get { return daysRemaining; }
        }

        /// <summary>
        /// Simple accessor method - 
        /// Will return the state of expired
        /// </summary>
        public bool Expired
        {
            get { return expired; }
        }

        /// <summary>
        /// Simple accessor method - 
        /// Will return the state of error
        /// </summary>
        public string Error
        {
            get { return error; }
        }

        /// <summary>
        /// If a key was applied, this should remove it from the registry
        /// </summary>
        public void remove()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyString);
            if (rk != null)
            {
                // Deletes the whole subkey, including both trial dates, not just FullVersion.
                // DeleteSubKey throws if the subkey has child keys.
                Registry.CurrentUser.DeleteSubKey(keyString);
            }

        }

        /// <summary>
        /// Create the version subkey if it doesn't exist
        /// </summary>
        /// <returns></returns>
        private RegistryKey createEntry(string keyString)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyString);
            return rk;
        }

        /// <summary>
        /// Checks for the presence of the key-key value pair
        /// </summary>
        /// <returns></returns>
        public bool isFullVersion()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyString);
            if (rk != null)
            {
                // Only the presence of the value counts, not its content.
                if (rk.GetValueNames().Contains("FullVersion"))
                {
                    fullVersion = true;
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Registers the application with the inputted key.  Returns true if successful, false otherwise.
        /// </summary>
        /// <param name="computerKey"></param>
        /// <param name="regKey"></param>
        /// <returns></returns>
        public bool register(string computerKey, string regKey)
        {
            // Dashes are removed from computerKey only, so a regKey containing dashes never
            // matches.
            computerKey = computerKey.Replace("-", "");
            // step 1, calculate MD5 hash from input
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(computerKey + salt);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            string s = Regex.Replace(BitConverter.ToString(hash), "-", "");
            // MD5 gives 16 bytes, which is 32 hex digits. regKey must equal the first 16 digits,
            // ignoring case.
            if (s.Substring(0, 16).ToUpper() == regKey.ToUpper())
            {
                // Opened writable. It returns false even for a matching key if checkTrial has not
                // yet created the subkey.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyString, true);
                if (rk != null)
                {
                    rk.SetValue("FullVersion", "True");
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;

        }

        /// <summary>
        /// Checks to see that the trial still has days remaining.
        /// </summary>
        public void checkTrial()
        {
            RegistryKey actualUserKey = Registry.CurrentUser;
            RegistryKey rk = actualUserKey.OpenSubKey(keyString, true);

            if (rk == null)
            {
                rk = createEntry(keyString);
            }

            
            // On first run both dates are set to today, so DateLastUsed always exists when read
            // below.
            if (rk.GetValue("DateInstalled") == null)
            {
                rk.SetValue("DateInstalled", DateTime.Today.ToString(dateFormat));
                rk.SetValue("DateLastUsed", DateTime.Today.ToString(dateFormat));
                firstUse = true;    //This is the first time it has been used
            }

            DateTime DateLastUsed = DateTime.Parse(rk.GetValue("DateLastUsed").ToString());
            DateTime DateInstalled = DateTime.Parse(rk.GetValue("DateInstalled").ToString());
            DateTime DateToday = DateTime.Today;

            // Installed 10 days ago gives 30 - 10 = 20. Day 30 gives 0 and is still allowed, while
            // day 31 gives -1.
            daysRemaining = trialDays - DateToday.Subtract(DateInstalled).Days;

            //If the date last used is later than today's date, the clock was changed
            if (DateLastUsed > DateToday)
            {
                // A last-used date later than today ends the trial regardless of the days
                // remaining. It is checked first, so Error shows "Date Changed".
                expired = true;
                trialMode = true;
                daysRemaining = 0;
                error = "Date Changed";
                return;
            }

            if (daysRemaining < 0)
            {
                expired = true;
                trialMode = true;
                daysRemaining = 0;
                error = "Trial Expired";
                return;
            }

            // DateLastUsed is advanced only on this path. Both expired branches return without
            // updating it.
            expired = false;
            trialMode = true;

            //Update the registry with the latest usage date
            rk.SetValue("DateLastUsed", DateTime.Today.ToString(dateFormat));

        }
    }
}
