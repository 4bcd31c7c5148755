/*
 * Gives the configurator its shared UI and file helpers: modal message boxes, copying a downloaded
 * stream to disk with an optional progress bar, turning a firmware list into selectable buttons on
 * a VersionForm, and finding a per-application data folder. The helpers keep no state of their
 * own. Controls and streams are passed in and used only for the length of the call.
 */
using PrinterConfigurator.SoftwareUpdater;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PrinterConfigurator
{
    public static partial class Utils
    {
        public static void ShowError(string errMsg)
        {
            MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string warnMsg)
        {
            MessageBox.Show(warnMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfo(string infoMsg)
        {
            // Null or empty text shows no dialog at all, unlike the other message helpers, which
            // display whatever they are given.
            if (!string.IsNullOrEmpty(infoMsg))
            {
                MessageBox.Show(infoMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static bool ShowQuestion(string questionMsg)
        {
            // Only a Yes answer returns true; any other result of the Yes/No box returns false.
            return DialogResult.Yes == MessageBox.Show(questionMsg, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Returns true on success and otherwise throws, so callers never see false. The input
        /// stream is read to its end but not closed here, so the caller still owns it.
        /// contentLength only drives the percentage shown.
        /// </summary>
        public static bool CopyFileAsTmp(Stream file, string fileName, ProgressBar progressBar = null, long contentLength = 0)
        {
            Stream input = null;

            try
            {
                input = file;

                // Create file in installation directory and write firmware to it
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                // Delete old firmware file
                if (File.Exists(fileName))
                    File.Delete(fileName);

                if (progressBar != null)
                {
                    progressBar.Visible = true;
                    progressBar.Maximum = 100;
                }

                // CreateNew fails if the file already exists, which is why any old file is deleted
                // first.
                using (Stream output = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                {
                    int length;
                    long currentLength = 0;
                    byte[] buffer = new byte[4096];
                    while ((length = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, length);
                        currentLength += length;

                        // Show progress bar
                        if (progressBar != null)
                        {
                            // An unknown length (0 or -1) shows no progress.
                            int progress = contentLength > 0 ? (int)(currentLength * 100 / contentLength) : 0;
                            progressBar.Value = progress;
                            // Refresh repaints the bar at once, because the copy loop runs on the
                            // calling thread and normal painting would wait until it ends.
                            progressBar.Refresh();
                        }
                    }
                }

                // Hide progress bar
                if (progressBar != null)
                {
                    progressBar.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing folder, a locked file or a read error, surfaces
                // as one Exception that carries only the original message text.
                throw new Exception("Cannot copy firmware to dedicated file. Reason: " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Function will prepare list of versions of given model.
        /// </summary>
        /// <param name="versionForm">Host form</param>
        /// <param name="firmwareList">List of firmwares</param>
        public static void PrepareVersions(VersionForm versionForm, List<FirmwareInfo> firmwareList)
        {
            foreach (var firmware in firmwareList)
            {
                var btn = new Button
                {
                    Name = firmware.Name,
                    Text = $"Firmware version: {firmware.Version}, bootloader version: {firmware.BootloaderVersion}",
                    Anchor = AnchorStyles.Top | AnchorStyles.Left,
                    DialogResult = DialogResult.OK,
                    Dock = DockStyle.Fill
                };

                // Each foreach iteration has its own firmware variable, so every button's handler
                // records the version of its own entry.
                btn.Click += (s, e) => {
                    versionForm.SelectedCode = firmware.Version.ToString();
                    versionForm.Close();
                };

                var pnl = new Panel() { Padding = new Padding(8), Dock = DockStyle.Top, Height = 75 };
                pnl.Controls.Add(btn);

                // Only names that begin with exactly this text go to the latest list. Every other
                // entry is treated as a previous version.
                if (firmware.Name.StartsWith("Lastest version"))
                {
                    versionForm.AddToLatestVerList(pnl);
                }
                else
                {
                    versionForm.AddToPreviousVerList(pnl);
                }
            }
        }

        /// <summary>
        /// Function will return path to application data folder.
        /// </summary>
        public static string GetApplicationDataFolder()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            // The subfolder is named after the assembly that contains this code and sits under the
            // user's roaming application data folder.
            string result = Path.Combine(folder, $"{assemblyName}");

            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }

            return result;
        }
    }
}
