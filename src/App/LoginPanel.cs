/*
 * A WPF registration panel hosted in a Windows Forms dialog. It restores the saved name, password
 * and email, gathers the machine and program keys, and sends a registration request through the
 * SOAP client asynchronously. Clicking submit validates the input, saves the fields to settings
 * and starts the request. The completion handler reads the returned data set: on success it stores
 * the status, the days remaining and the registration key. Result code -8 asks the user to confirm
 * and resends the request with the final flag set. Status updates go through the owner form's
 * BeginInvoke. CanProceed compares a SHA-1 of the machine and program keys against the stored
 * registration key.
 */
using System;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using WinForms = System.Windows.Forms;

namespace App
{
    /// <summary>
    /// padlock_dialog.xaml 的交互逻辑
    /// </summary>
    public sealed partial class LoginPanel : UserControl
    {
        /// <summary>
        /// Localized texts and the done_string button label, all filled in by set_language in the
        /// constructor.
        /// </summary>
        private string attempt_string = string.Empty;
        private string attempt_registration_failed_string = string.Empty;
        private string unknown_error_string = string.Empty;
        private string email_unregistered_string = string.Empty;
        private string email_address_unverified_string = string.Empty;
        private string email_address_mismatch_string = string.Empty;
        /// <summary>
        /// The two key parts start empty and are fetched once, on the first request.
        /// </summary>
        private string machine_key_part1 = string.Empty;
        private string machine_key_part2 = string.Empty;
        private string machine_key = string.Empty;
        private string program_key = string.Empty;
        private string done_string = string.Empty;
        /// <summary>
        /// Loaded from settings, then replaced by the server's positive return code after a
        /// successful registration.
        /// </summary>
        internal int DaysRemaining;
        /// <summary>
        /// Holds the second table of the last response that had one. A later response with a single
        /// table leaves the earlier one in place.
        /// </summary>
        private DataTable audit_duplciate_unregistered_email_address_table;

        private Em2013SoapClient registration_client;

       public LoginPanel()
            {
                InitializeComponent();

                this.registration_client = AppHelper.CreateRegistrationClient();
                // Subscribed before any request is sent, so every completed response reaches
                // update_user_app_registration_Completed.
                this.registration_client.SubscribeProgramRegistration11Completed(new ChangeHandler(update_user_app_registration_Completed));

                this.NameBox.Text = SettingsStore.GetValue(StringLookup.Get(1635247552));
                this.PasswordBox.Password = SettingsStore.GetValue(StringLookup.Get(1635247603));
                this.EmailBox.Text = SettingsStore.GetValue(StringLookup.Get(1635247584));

                this.ActionButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, this.FindResource(StringLookup.Get(1635247382)) as System.Windows.Media.DrawingImage);
                this.CloseButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, this.FindResource(StringLookup.Get(1635247367)) as System.Windows.Media.DrawingImage);
                this.program_key = AppHelper.GetProgramKey();
                // The single machine key is read now; the two-part key is read lazily in
                // update_user_app_registration.
                MachineInfo.GetMachineKey(out this.machine_key);

                this.DaysRemaining = AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635247417)));

                set_language();
                this.control_BackGround_UI();

            }

        private void control_BackGround_UI(object o, EventArgs e)
        {
            this.control_BackGround_UI();
        }

        private void control_BackGround_UI()
        {
            try
            {
                System.Windows.Media.Color background_color = WpfInteropHelper.ToDrawingColor(System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
                this.AccentBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(background_color);
            }
            catch
            {
            }
        }


        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // After a successful registration the button text is changed to done_string, so a
                // second click closes the dialog instead of sending again.
                if (Convert.ToString(ActionButton.Content) == this.done_string)
                {
                    this.GetOwnerForm().Close();
                    return;
                }

                string password_string;
                // Reads the password from whichever control reveal_password_Checked has made
                // visible: the masked box when checked, the text box otherwise.
                if (this.ShowPasswordCheck.IsChecked == true)
                {
                    password_string = this.PasswordBox.Password;
                }
                else
                {
                    password_string = this.PasswordTextBox.Text;
                }               

                // The password must be exactly 36 characters; for example, 35 characters shows the
                // message and stops. This test runs first, so an empty password gets this message
                // rather than the empty-field one.
                if (password_string.Length != 36)
                {
                    string password_violation_string = Localizer.GetString(StringLookup.Get(1635247405));
                    
                    AppHelper.ShowInfo(this.GetOwnerForm(), password_violation_string);
                 
                    return;
                }

                if (this.NameBox.Text == string.Empty || this.EmailBox.Text == string.Empty || password_string == string.Empty)
                {
                    string username_password_violation_string = Localizer.GetString(StringLookup.Get(1635247424));
                                     
                    AppHelper.ShowError(this.GetOwnerForm(), username_password_violation_string);
                    
                    return;
                }
                

                // When MachineInfo reports a timeout, the user sees a message and no request is
                // sent.
                if (MachineInfo.IsTimedOut() == true)
                {
                    string no_internet_message = Localizer.GetString(StringLookup.Get(1635247481));
                    
                    AppHelper.ShowInfo(this.GetOwnerForm(), no_internet_message);

                    return;
                }

                // The finally block resets the cursor as soon as the asynchronous request has been
                // started, not when the reply arrives.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // The fields are saved before sending, so they are restored next time even if
                // registration fails.
                SettingsStore.SetValue(StringLookup.Get(1635247552), this.NameBox.Text);
                SettingsStore.SetValue(StringLookup.Get(1635247603), password_string);
                SettingsStore.SetValue(StringLookup.Get(1635247584), this.EmailBox.Text);

                this.submit_registration_attempt();
                return;          
            }
            catch (System.Exception ex)
            {
                AppHelper.ShowError(this.GetOwnerForm(), ex.Message);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            WinForms.Form parentForm = this.GetOwnerForm();
            parentForm.Close();
        }

        
        private bool check_local_user_app_registration()
        {
            string password; 
            // The expected key is the SHA-1 of the combined machine and program keys, encoded as
            // Base64.
            password = compute_hash(MachineInfo.CombineText(this.machine_key, this.program_key));
            string local_user_app_registration_key = SettingsStore.GetValue(StringLookup.Get(1635247772));
            return (password == local_user_app_registration_key);
        }

        private string compute_hash(string text)
        {
            // ASCIIEncoding turns any non-ASCII character into '?'. The 20-byte SHA-1 digest
            // always encodes to a 28-character Base64 string.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
            byte[] digest = sha1.ComputeHash(ascii.GetBytes(text));
            return Convert.ToBase64String(digest);
        }

        private void reveal_password_Checked(object sender, RoutedEventArgs e)
        {
            // Copies the value into the control about to be shown, so both controls hold the same
            // password after each toggle.
            if (this.ShowPasswordCheck.IsChecked == true)
            {
                this.PasswordBox.Password = this.PasswordTextBox.Text;
                this.PasswordTextBox.Visibility = Visibility.Hidden;
                this.PasswordBox.Visibility = Visibility.Visible;
            }
            else
            {
                this.PasswordTextBox.Text = this.PasswordBox.Password;
                this.PasswordTextBox.Visibility = Visibility.Visible;
                this.PasswordBox.Visibility = Visibility.Hidden;
            }
        }

        private void display_status_message(string string_info)
        {
            // The text is the failure prefix, a separator and the given message; Substring over
            // the full length returns the whole message.
            this.StatusText.Text = this.attempt_registration_failed_string + StringLookup.Get(1635228204) + string_info.Substring(0, (string_info.Length));
            this.StatusText.Foreground = System.Windows.Media.Brushes.Red;
        }

        private void set_display_status_OK()
        {
            this.StatusText.Text = this.attempt_string;
            this.StatusText.Foreground = System.Windows.Media.Brushes.Black;
            // Sets the button text that btnSubmit_Click checks, turning the next click into a
            // close.
            this.ActionButton.Content = (string)this.done_string;
        }

        internal void HideExitButton()
        {
            this.CloseButton.Visibility = Visibility.Hidden;
        }

        internal WinForms.Form GetOwnerForm()
        {
            System.Windows.Interop.HwndSource hwnd_source = System.Windows.PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (hwnd_source == null)
            {
                return AppHelper.Host.GetMainForm();
            }

            System.Windows.Forms.Integration.ElementHost host = System.Windows.Forms.Control.FromChildHandle(hwnd_source.Handle) as System.Windows.Forms.Integration.ElementHost;

            if (host == null)
            {
                return AppHelper.Host.GetMainForm();
            }

            return host.FindForm();
        }

        private static string get_client_error_message( int rtn_int)
        {
            // Negative and positive codes map alike, so -4 and 4 give the same text. Codes 1, 2,
            // 4, 10 and 666 have localized messages; any other code, such as -7, gives a fixed
            // prefix followed by "7".
            int rtn_int_abs = Math.Abs(rtn_int);

            switch (rtn_int_abs)
            {
                case 1:
                    return Localizer.GetString(StringLookup.Get(1635247755));
                case 2:
                    return Localizer.GetString(StringLookup.Get(1635247782));
                case 4:
                    return Localizer.GetString(StringLookup.Get(1635247834));
                case 10:
                    return Localizer.GetString(StringLookup.Get(1635247823));
                case 666:
                    return Localizer.GetString(StringLookup.Get(1635247851));
                default:
                    return StringLookup.Get(1635247618) + rtn_int_abs.ToString();
            }
        }

        internal DataTable GetResultTable()
        {
            // Null until a response has contained a second table.
            return this.audit_duplciate_unregistered_email_address_table;
        }

        private void update_user_app_registration_Completed(object sender, DataSetCompletedEventArgs5 e)
        {
            string error_msg;
            int rtn_int = 0;
            int registration_status = 0;
            string registration_key = string.Empty;

            error_msg = string.Empty;
            DataSet results_ds = null;
            bool just_displayed_error = false;
            try
            {
                results_ds = e.GetDataSet();

                // Only the first row of the first table is read. A missing table or row throws,
                // and the catch below turns that into a reported error.
                DataRow dr = results_ds.Tables[0].Rows[0];

                rtn_int = Convert.ToInt32(dr[StringLookup.Get(1635247672)]);

                if (results_ds.Tables.Count > 1)
                {   // audit duplicate email addresses
                    this.audit_duplciate_unregistered_email_address_table = results_ds.Tables[1];
                }                    

                // A positive code means success and is itself the number of days remaining, so 30
                // sets DaysRemaining to 30. Zero or any negative code takes the error branch.
                if (rtn_int > 0)
                {   
                    // success
                    this.DaysRemaining = rtn_int;
                    registration_status = Convert.ToInt32(dr[StringLookup.Get(1635247653)]);
                    registration_key = Convert.ToString(dr[StringLookup.Get(1635247701)]);
                }                   
                else
                {   // error
                    error_msg = get_client_error_message(rtn_int);
                    // Marks the outcome as a failure, so the status line later shows error_msg in
                    // red.
                    just_displayed_error = true;

                    // Code -8 lists each row of the audit table, as the email and its date, in
                    // place of a placeholder in the localized question.
                    if ((rtn_int == -8))
                    {
                        string msg = Localizer.GetString(StringLookup.Get(1635247684));
                        string registeredEmailString = string.Empty;
                        foreach (DataRow dr2 in this.audit_duplciate_unregistered_email_address_table.Rows)
                        {
                            registeredEmailString = registeredEmailString + StringLookup.Get(1635226029) + Convert.ToString(dr2[StringLookup.Get(1635247584)]) + StringLookup.Get(1635248019);
                            registeredEmailString += Convert.ToDateTime(dr2[StringLookup.Get(1635248025)]).ToShortDateString();
                        }
                        
                        msg = msg.Replace(StringLookup.Get(1635226022), registeredEmailString);

                        if (AppHelper.AskYesNo(this.GetOwnerForm(), msg) == WinForms.DialogResult.Yes)
                        {
                            // On Yes the request is sent again with the final flag set, and this
                            // handler returns without updating the status line.
                            update_user_app_registration(true);
                            return;
                        }

                        msg = Localizer.GetString(StringLookup.Get(1635248050));
                        
                        AppHelper.ShowInfo(this.GetOwnerForm(), msg);

                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The report includes the message and stack trace, plus the inner exception's
                // message and stack trace when there is one.
                error_msg = this.unknown_error_string + Environment.NewLine + ex.Message + Environment.NewLine + StringLookup.Get(1635248081) + ex.StackTrace + Environment.NewLine;
                if (ex.InnerException != null)
                {
                    error_msg += StringLookup.Get(1635248068) + ex.InnerException.Message + Environment.NewLine + StringLookup.Get(1635248081) + ex.InnerException.StackTrace;
                }

                AppHelper.ShowError(this.GetOwnerForm(), error_msg);

                just_displayed_error = true;

            }                


            // Only on success are the status, days remaining and registration key written to
            // settings, which CanProceed reads later.
            if ( just_displayed_error == false)
            {   
                // success
                SettingsStore.SetValue(StringLookup.Get(1635247653), registration_status.ToString());
                SettingsStore.SetValue(StringLookup.Get(1635247417), this.DaysRemaining.ToString());
                SettingsStore.SetValue(StringLookup.Get(1635247772), registration_key);

                // BeginInvoke queues the status update on the owner form's UI thread instead of
                // changing the controls from the completion callback.
                this.GetOwnerForm().BeginInvoke(new ResetCallback(this.set_display_status_OK));
                return;
            }  
            else
            {     
                // failure
                object[] itemParameters = new object[1];
                itemParameters[0] = error_msg;
                // The error message is passed as the single argument of display_status_message.
                this.GetOwnerForm().BeginInvoke(new ErrorTextCallback(this.display_status_message), itemParameters);
            }
        }

        /// <summary>
        /// Sends the request again without the validation or saving steps done by the submit
        /// button.
        /// </summary>
        internal void Resubmit()
        {
            this.submit_registration_attempt();
        }

        private void submit_registration_attempt()
        {
            this.update_user_app_registration(false);
        }

        private void update_user_app_registration(bool do_final_discogressive)
        {
            // The key pair is fetched only while both parts are still empty, so it is reused for
            // later requests.
            if (this.machine_key_part2 == string.Empty && this.machine_key_part1 == string.Empty)
            {
                MachineInfo.GetMachineKeyPair(out this.machine_key_part1, out this.machine_key_part2);
            }

            string app_version = WinForms.Application.ProductVersion;
            // Each request carries the product version, the final flag and a newly generated GUID.
            this.registration_client.ProgramRegistration11Async(this.NameBox.Text, this.machine_key_part1, this.machine_key_part2, this.machine_key, this.program_key, this.EmailBox.Text, this.ShowPasswordCheck.IsChecked == true ? this.PasswordBox.Password : this.PasswordTextBox.Text, app_version, do_final_discogressive, Guid.NewGuid().ToString());
        }

        private void set_language()
        {
            this.EmailLabel.Text = Localizer.GetString(StringLookup.Get(1635247584));
            this.PasswordLabel.Text = Localizer.GetString(StringLookup.Get(1635247603));
            this.TitleLabel.Text = Localizer.GetString(StringLookup.Get(1635247212));

            this.ShowPasswordCheck.Content = Localizer.GetString(StringLookup.Get(1635248127));
                       
            this.ActionButton.Content = Localizer.GetString(StringLookup.Get(1635248108));
            this.CloseButton.Content = Localizer.GetString(StringLookup.Get(1635247903));

            this.email_unregistered_string = Localizer.GetString(StringLookup.Get(1635247882));
            this.email_address_unverified_string = Localizer.GetString(StringLookup.Get(1635247934));
            this.email_address_mismatch_string = Localizer.GetString(StringLookup.Get(1635247959));
            this.attempt_string = Localizer.GetString(StringLookup.Get(1635247945));
            this.attempt_registration_failed_string = Localizer.GetString(StringLookup.Get(1635247972));
            // A fixed suffix is appended to the localized unknown-error text, and the exception
            // details follow it.
            this.unknown_error_string = Localizer.GetString(StringLookup.Get(1635248285)) + StringLookup.Get(1635225698);
            // Uses the same lookup as the OK button label in ConfirmationPanel.
            this.done_string = Localizer.GetString(StringLookup.Get(1635227194));
        }

        internal bool CanProceed()
        {
            bool can_proceed = true;
            // Returns true when the stored key matches. Otherwise it returns true only if
            // MachineInfo reports a timeout and some non-empty key is stored, and false in every
            // other case.
            if (this.check_local_user_app_registration() == false)
            {
                if (MachineInfo.IsTimedOut() && SettingsStore.GetValue(StringLookup.Get(1635247772)) != string.Empty)
                {
                    return true;
                }
                can_proceed = false;
            }
            return can_proceed;
        }

        internal int GetDaysRemaining()
        {
            return this.DaysRemaining;
        }

        internal string GetProductName()
        {
            // Reads the setting stored under the same lookup as NameBox, so this returns the last
            // saved name field.
            return SettingsStore.GetValue(StringLookup.Get(1635247552));
        }

        /// <summary>
        /// Delegate types used with BeginInvoke to run the status updates on the owner form's
        /// thread.
        /// </summary>
        private delegate void ErrorTextCallback(string text);

        private delegate void ResetCallback();
    }
}
