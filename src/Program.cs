/*
 * Starts the application by holding a named mutex while the main form runs, optionally finishing a
 * post-update step, and then running the main form in the mode that Statix.softwareType selects.
 * Every exception that escapes Main's body is caught and dropped, so startup failures end the
 * process without a message.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using WorkBench.Forms;
using WorkBench.ComClasses;

namespace WorkBench
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                bool isRunning = true;
                using (Mutex mutex = new System.Threading.Mutex(true, "XVI", out isRunning))
                {
                    isRunning = true;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    if (isRunning)
                    {

                        if (args.Length > 0)
                        {
                            // With postUpdate as the first argument, an install time is read from
                            // an XML file under the user's application-data folder and stored in
                            // the executable's configuration.
                            if (args[0] == "postUpdate")
                            {
                                try
                                {
                                    string tempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                                    tempPath += "\\Contoso Gauges\\";
                                    string updateDirName = tempPath + "tempUpdateDir\\";
                                    string updateXMLname = updateDirName + "updateRef.xml";
                                    string[] input = System.IO.File.ReadAllLines(updateXMLname);
                                    string strCompile = "";
                                    for (int ctr = 0; ctr < input.Length; ctr++)
                                        strCompile += input[ctr];

                                    System.Xml.XmlDocument myXMLdoc = new System.Xml.XmlDocument();
                                    // With no resolver, external references inside the file are
                                    // not fetched while it is loaded.
                                    myXMLdoc.XmlResolver = null;
                                    myXMLdoc.LoadXml(strCompile);
                                    // Relative to the document, this selects the root element only
                                    // when it is named UpdateInfo; otherwise installTime stays
                                    // empty and is still saved.
                                    System.Xml.XmlNodeList myUpdateInfoNode = myXMLdoc.SelectNodes("UpdateInfo");
                                    string installTime = "";
                                    foreach (System.Xml.XmlNode xNode in myUpdateInfoNode)
                                    {
                                        installTime = xNode["InstallTime"].InnerText;
                                    }

                                    System.Configuration.Configuration config = System.Configuration.ConfigurationManager.
                                               OpenExeConfiguration(
                                               System.Configuration.ConfigurationUserLevel.None);
                                    // The setting key must already exist in appSettings; otherwise
                                    // the lookup yields null and the catch skips the remaining
                                    // steps.
                                    config.AppSettings.Settings["08xx2"].Value = installTime;
                                    config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                                    System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                                    // The temporary folder is deleted only after the save, so a
                                    // failed save leaves it in place.
                                    System.IO.Directory.Delete(updateDirName, true);
                                }
                                catch (Exception excep)
                                {

                                }
                            }
                        }


                        if (Statix.softwareType == SoftwareType.TOOLBOX)
                        {
                            try
                            {
                                // Both handlers are attached before Application.Run so that
                                // unhandled exceptions on any thread, and on the UI thread, reach
                                // FatalExceptionObject.
                                AppDomain.CurrentDomain.UnhandledException += (sender, e) => FatalExceptionObject(e.ExceptionObject);
                                Application.ThreadException += (sender, e) => FatalExceptionObject(e.Exception);

                                Application.Run(new Forms.MainForm(false));
                            }
                            catch (UnauthorizedAccessException ex)
                            {
                                //Common exception happens here because of Admin specifications required. This is part of 
                                //the Squirrel-Windows implementation.
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                        else if (Statix.softwareType == SoftwareType.WORKBENCH)
                        {
                            bool autoLoad = false;
                            // Any argument equal to "true", in any position, turns on auto loading
                            // in the main form.
                            for (int ctr = 0; ctr < args.Length; ctr++)
                            {
                                if (args[ctr] == "true")
                                {
                                    autoLoad = true;
                                    break;
                                }
                            }
                            Application.Run(new Forms.MainForm(autoLoad));
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        } // close Main

        static void FatalExceptionObject(object exceptionObject)
        {
            // An object that is not an Exception is wrapped in a NotSupportedException that
            // carries its text.
            var exception = exceptionObject as Exception;

            if (exception == null)
            {
                exception = new NotSupportedException("Unhandled exception doesn't derive from System.Exception: "
                    + exceptionObject.ToString());
            }
        }
    } // close class Program
} // close namespace WorkBench
