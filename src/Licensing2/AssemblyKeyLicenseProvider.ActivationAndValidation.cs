using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Web;
using System.Xml.Serialization;
using System.IO;
using System.Management;
using System.Threading;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Licensing2;
namespace Licensing2
{
    internal partial class AssemblyKeyLicenseProvider : LicenseProvider
    {
		[System.Diagnostics.DebuggerStepThrough()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://tempuri.org/")]
		internal class ActivationSoapClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
            private System.Threading.SendOrPostCallback activateCompletedCallback;

            private ActivateCompletedHandler activateCompletedHandler;

            public ActivationSoapClient(string url)
            {
                this.Url = url;
            }

			/// <remarks/>
            public event ActivateCompletedHandler ActivateCompleted
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    activateCompletedHandler += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    activateCompletedHandler -= value;
                }
            }

			[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
            public byte[] Activate([System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] license)
            {
                object[] results = Invoke(StringLookup.StringTable.GetString(69866), new object[] {
                            license});
                return ((byte[])(results[0]));
            }

			/// <remarks/>
            public System.IAsyncResult BeginActivateLicense(byte[] license, System.AsyncCallback callback, object asyncState)
            {
                return BeginInvoke(StringLookup.StringTable.GetString(69886), new object[] {
                            license}, callback, asyncState);
            }

			/// <remarks/>
            public byte[] EndActivateLicense(System.IAsyncResult asyncResult)
            {
                object[] results = EndInvoke(asyncResult);
                return ((byte[])(results[0]));
            }

            /// <remarks/>
            public void ActivateLicenseAsync(byte[] license)
            {
                this.ActivateLicenseAsyncCore(license, null);
            }

			/// <remarks/>
            public void ActivateLicenseAsyncCore(byte[] license, object userState)
            {
                if ((activateCompletedCallback == null))
                {
                    activateCompletedCallback = new System.Threading.SendOrPostCallback(this.OnActivateCompleted);
                }
                InvokeAsync(StringLookup.StringTable.GetString(69906), new object[] {
                            license}, this.activateCompletedCallback, userState);
            }

            private void OnActivateCompleted(object arg)
            {
                if ((activateCompletedHandler != null))
                {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    activateCompletedHandler(this, new AssemblyKeyLicenseProvider.ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }

            /// <remarks/>
            public void CancelActivate(object userState)
            {
                this.CancelAsync(userState);
            }
		}

        [System.Diagnostics.DebuggerStepThrough()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		internal class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
			private object[] activateResults;
            internal ActivateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
                : base(exception, cancelled, userState)
            {
                this.activateResults = results;
            }

            /// <remarks/>
            public byte[] Result()
            {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.activateResults[0]));
            }
		}

        private class ExpirationHandler
        {
            internal static ExpirationHandler instance;

            internal System.Threading.Timer timer;

            private KeyValidator licenseData;

            private System.Reflection.Assembly hostAssembly;

            public ExpirationHandler(KeyValidator validator, System.Reflection.Assembly assembly)
            {
                this.hostAssembly = assembly;
                this.licenseData = validator;
            }

            public void ReleaseTimer()
            {
                if ((timer != null))
                {
                    timer.Dispose();
                }
                instance = null;
            }

            internal void CheckLicenseExpiry(object state)
            {
                try
                {
                    timer.Dispose();
                }
                catch
                {
                }
                try
                {
                    LicenseContextNamespace.LicenseContextHolder.GetCurrentState().SetStatus(IntelliLock.Licensing.LicenseStatus.EvaluationExpired);
                    if ((LicenseContextNamespace.LicenseContextHolder.GetCurrentState().GetLicenseLocation() == IntelliLock.Licensing.LicenseLocation.HDD))
                    {
                        LicenseContextNamespace.LicenseContextHolder.GetCurrentState().SaveToDisk(LicenseContextNamespace.LicenseContextHolder.GetCurrentState().GetLicenseData());
                    }
                    if ((LicenseContextNamespace.LicenseContextHolder.GetCurrentState().GetLicenseLocation() == IntelliLock.Licensing.LicenseLocation.ExternalAssembly))
                    {
                        LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ActivateWithData(LicenseContextNamespace.LicenseContextHolder.GetCurrentState().GetLicenseData());
                    }
                    if (this.licenseData.AllowBackup)
                    {
                        AssemblyKeyLicenseProvider.ReminderCallbackHost.reminderTimer = new System.Threading.Timer(new System.Threading.TimerCallback(new AssemblyKeyLicenseProvider.ReminderCallbackHost().OnReminderTick), null, 90000, 30000);
                        if (this.licenseData.AllowSave)
                        {
                            try
                            {
                                AssemblyKeyLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                            }
                            catch
                            {
                            }
                        }
                        string message = this.licenseData.ReleaseChannel;
                        AssemblyKeyLicenseProvider.ShowMessage(message);
                    }
                    if (this.licenseData.AllowSave)
                    {
                        try
                        {
                            AssemblyKeyLicenseProvider.TerminateProcess(AssemblyKeyLicenseProvider.GetCurrentProcess(), 1);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        internal class LicenseActivator
        {
            private object activationService;

            public LicenseActivator(string url)
            {
                this.activationService = new ActivationSoapClient(url);
            }

            public byte[] Activate2(byte[] license)
            {
                return ((ActivationSoapClient)(this.activationService)).Activate(license);
            }
        }

        private partial class ReminderCallbackHost
        {
            internal static System.Threading.Timer reminderTimer;
        }

        private partial class KeyValidator
        {
            internal bool ParseLicense(byte[] data)
            {
                try
                {
                    MemoryStream stream = new MemoryStream(data);
                    BinaryReader reader = new BinaryReader(stream);
                    stream.Position = 0;
                    byte[] header = reader.ReadBytes(reader.ReadInt32());
                    byte[] body = reader.ReadBytes((int)(stream.Length - 4 - header.Length));
                    reader.Close();
                    string text = System.Text.Encoding.Unicode.GetString(body, 0, body.Length);

                    Entries.Clear();
                    Properties.Clear();

                    string[] parts = text.Split(new char[] { '|' });
                    for (int i = 0; i < (parts.Length / 2); i++)
                    {
                        if (parts[i * 2]==StringLookup.StringTable.GetString(67946))
                        {
                            AllowOffline = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(67990))
                        {
                            AllowRemote = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68024))
                        {
                            Comment = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68066))
                        {
                            IsEnabled = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68088))
                        {
                            AllowCopy = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68110))
                        {
                            AllowTrial = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68136))
                        {
                            CheckClock = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68164))
                        {
                            ShowWarning = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68174))
                        {
                            AutoRenew = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68184))
                        {
                            StrictMode = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68196))
                        {
                            SignedOnly = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68204))
                        {
                            RequireNetwork = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68228))
                        {
                            Notes = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68254))
                        {
                            AllowDebug = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68264))
                        {
                            ShowDialog = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68286))
                        {
                            EnableCache = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68314))
                        {
                            UseMachineId = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68334))
                        {
                            Tier = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68364))
                        {
                            Plan = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68388))
                        {
                            MaxUsers = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68432))
                        {
                            WarnDays = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68464))
                        {
                            Hidden = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68502))
                        {
                            Notify = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68534))
                        {
                            RetryCount = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68578))
                        {
                            Locked = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68610))
                        {
                            ExpiresAt = ParseDate(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68654))
                        {
                            IsPerpetual = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68678))
                        {
                            PollSeconds = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68714))
                        {
                            UseProxy = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68732))
                        {
                            TimeoutSeconds = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68762))
                        {
                            Compress = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68786))
                        {
                            CacheMinutes = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68822))
                        {
                            Logging = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68844))
                        {
                            Attempts = ParseInt(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68878))
                        {
                            ShowSplash = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68894))
                        {
                            AllowExport = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68942))
                        {
                            AllowPrint = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(68996))
                        {
                            AllowEdit = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69022))
                        {
                            AllowSave = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69056))
                        {
                            AllowShare = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69104))
                        {
                            AllowSync = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69130))
                        {
                            AllowUpdate = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69156))
                        {
                            AllowImport = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69194))
                        {
                            AllowReport = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69240))
                        {
                            AllowScripts = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69276))
                        {
                            AllowPlugins = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69306))
                        {
                            AllowAddins = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69330))
                        {
                            AllowBackup = IsTrueFlag(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69362))
                        {
                            UpdateUrl = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69400))
                        {
                            BackupUrl = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69438))
                        {
                            SupportEmail = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69488))
                        {
                            ProductName = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69546))
                        {
                            ProductVersion = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69594))
                        {
                            ProductCode = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69636))
                        {
                            LicenseFile = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69672))
                        {
                            ReleaseChannel = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69716))
                        {
                            Signature = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69760))
                        {
                            HashAlgorithm = DecodeBase64Text(parts[i * 2 + 1]);
                        }
                        else if (parts[i * 2]==StringLookup.StringTable.GetString(69786))
                        {
                            string nested = DecodeBase64Text(parts[i * 2 + 1]);
                            string[] pairs = nested.Split(new char[] { '|' });
                            for (int k = 0; k < (pairs.Length / 2); k++)
                            {
                                Properties.Add(pairs[k * 2].Replace(StringLookup.StringTable.GetString(69816), StringLookup.StringTable.GetString(69832)), pairs[k * 2 + 1].Replace(StringLookup.StringTable.GetString(69838), StringLookup.StringTable.GetString(69854)));
                            }
                        }
                    }
                    if ((Notify || Locked || IsPerpetual || UseProxy || Compress || Logging))
                    {
                        ShowSplash = false;
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }

            internal bool IsTrueFlag(string value)
            {
                if (value==StringLookup.StringTable.GetString(69860))
                {
                    return true;
                }
                return false;
            }

            internal int ParseInt(string value)
            {
                return System.Convert.ToInt32(value);
            }

            internal string DecodeBase64Text(string value)
            {
                if ((value.Length != 0))
                {
                    byte[] bytes = System.Convert.FromBase64String(value);
                    return System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length).Trim();
                }
                return "";
            }

            internal DateTime ParseDate(string value)
            {
                string year = value.Substring(0, 4);
                string month = value.Substring(4, 2);
                string day = value.Substring(6, 2);
                return new DateTime(System.Convert.ToInt32(year), System.Convert.ToInt32(month), System.Convert.ToInt32(day));
            }
        }
    }
}
