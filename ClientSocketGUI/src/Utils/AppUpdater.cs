/*
 * Checks for a ClickOnce update and installs it synchronously, with a Russian-language message box
 * for each outcome. Only network-deployed installs are checked; otherwise the method returns false
 * without showing anything. An optional update waits for the user's OK, while a required one goes
 * ahead after a notice. Before installing, every open form except MainWindow is closed,
 * UpdateStart and UpdateStop are raised around the blocking Update call, and the saved window
 * layout file is deleted. It returns true only after Update has finished without throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Deployment.Application;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClientSocketGUI.Properties;
using ClientSocketGUI.UserControls;

namespace ClientSocketGUI.Utils
{
    public class AppUpdater
    {
        public event Action UpdateStart;
        public event Action UpdateStop;

        public bool InstallUpdateSyncWithInfo()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                var ad = ApplicationDeployment.CurrentDeployment;
                UpdateCheckInfo info;

                // CheckForDetailedUpdate queries the deployment source. Each of the three
                // exception types below is shown to the user and ends the method with false,
                // before any handler is attached.
                try
                {
                    info = ad.CheckForDetailedUpdate();
                }
                catch (DeploymentDownloadException dde)
                {
                    TopMostMessageBox.Show($"Новая версия приложения не может быть загружена. \n\nПожалуйста, проверьте сетевое подключение или попробуйте позднее. Ошибка: {dde.Message}");
                    return false;
                }
                catch (InvalidDeploymentException ide)
                {                    TopMostMessageBox.Show($"Невозможно проверить наличие обновлений приложения. Пожалуйста, переустановите приложение вручную. Ошибка: {ide.Message}");
                    return false;
                }
                catch (InvalidOperationException ioe)
                {                    TopMostMessageBox.Show($"Приложение не может быть обновлено. Возможно, оно было установлено без использования механизма ClickOnce. Ошибка: {ioe.Message}");
                    return false;
                }

                if (info.UpdateAvailable)
                {
                    // Deletes windowLayout.xml from RoolFolder. A failed delete is only traced, so
                    // a locked file does not stop the update.
                    AsyncCompletedEventHandler deleteLayout = (object sender, AsyncCompletedEventArgs args) =>
                    {
                        var filePath = Path.Combine(Settings.Default.RoolFolder, "windowLayout.xml");
                        if (File.Exists(filePath))
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (Exception e)
                            {
                                Trace.TraceError("Ошибка удаления файла {0} при обновлении: {1}", filePath, e.ToString());
                            }
                        }
                    };
                    // The handler is attached to UpdateCompleted and is also called directly after
                    // Update returns.
                    ad.UpdateCompleted += deleteLayout;

                    bool doUpdate = true;

                    // A required update skips the question and only informs the user.
                    if (!info.IsUpdateRequired)
                    {
                        var dr = TopMostMessageBox.Show("Доступны новые обновления. Установить?", "Доступны новые обновления",
                            MessageBoxButtons.OKCancel);
                        // Any result other than OK, such as Cancel or closing the box, leaves
                        // doUpdate false, and the method falls through to return false.
                        if (DialogResult.OK != dr)
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        // Display a message that the app MUST reboot. Display the minimum required version.
                        TopMostMessageBox.Show("Обнаружено обязательное обновление с вашей текущейверсии до версии " + info.MinimumRequiredVersion?.ToString() + ". Сейчас приложение установит обновление и будет перезапущено", "Доступно новое обновление", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            var openForms = new List<DevExpress.XtraEditors.XtraForm>();
                            // Forms are collected first and closed afterwards, because closing a
                            // form removes it from Application.OpenForms while that collection is
                            // being enumerated.
                            foreach (DevExpress.XtraEditors.XtraForm form in Application.OpenForms)
                            {
                                if (form.Name != "MainWindow")
                                    openForms.Add(form);
                            }
                            openForms.ForEach(x => x.Close());

                            // UpdateStart is raised before the blocking Update so listeners can
                            // react before the download starts.
                            OnUpdateStart();
                            ad.Update();
                            deleteLayout(ad, new AsyncCompletedEventArgs(null, false, null));
                            OnUpdateStop();
                            TopMostMessageBox.Show("Приложение обновлено и будет перезапущено.");
                            return true;
                        }
                        catch (DeploymentDownloadException dde)
                        {
                            // A download failure during the install itself is reported with the
                            // full exception text, and the method returns false.
                            TopMostMessageBox.Show("Невозможно установить последнюю версию приложения. \n\nПожалуйста, проверьте сетевое подключение или попробуйте позднее. Ошибка: " + dde);
                            return false;
                        }
                    }
                }
                else
                {
                    // No update is available: the user is told so, and the method returns false.
                    TopMostMessageBox.Show("У вас последняя версия приложения. Обновление не требуется.", "Обновление не требуется");
                }
            }
            return false;
        }

        /// <summary>
        /// The null-conditional invoke lets these raisers run safely when no one has subscribed.
        /// </summary>
        protected virtual void OnUpdateStart()
        {
            UpdateStart?.Invoke();
        }

        protected virtual void OnUpdateStop()
        {
            UpdateStop?.Invoke();
        }
    }
}
