/*
 * Extracts a Config.zip archive into the directory passed in as the custom action's data, and
 * reports success or failure to Windows Installer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Deployment.WindowsInstaller;

namespace UnZipConfigsAction
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult UnZipConfigsAction(Session session)
        {
            try
            {
                session.Log("Begin UnZipConfigsAction");
                
                // The whole custom action data string is used as the target directory, so the
                // archive must sit directly inside it.
                var mainDir = session.CustomActionData.ToString();
                var zipFilePath = Path.Combine(mainDir, "Config.zip");

                // A missing archive is not an error: the action skips extraction and still returns
                // Success.
                if (File.Exists(zipFilePath))
                {
                    CSharpZip.GZipInterface.ExtractZip(zipFilePath, mainDir, null);
                }
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Any failure writes its message and stack trace to the installer log, then fails the
                // installation step.
                session.Log(ex.Message + ex.StackTrace);
                return ActionResult.Failure;
            }
        }
    }
}
