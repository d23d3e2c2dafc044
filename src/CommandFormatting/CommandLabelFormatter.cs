using Automation.Core.TaskModel.CommandModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;


namespace CommandFormatting
{
    
    [LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class CommandLabelFormatter
    {
        Automation.Core.TaskModel.CommandModel.Command _comm;

        static CommandLabelFormatter()
        {
            LicenseManager.Validate(typeof(CommandLabelFormatter));
        }

        public string BuildCommandLabel(Command command, bool p = false)
        {
            string _customOutput = null;

            if (!StringLookup.StringTable.en4NfTveM(108))
            {
                _comm = command;
                _customOutput = "";

                ///////////////////////////////////
                #region Appplication

                if (command.Group.Trim().Length > 0 && command.Name.Trim().Length == 0)
                {
                    string groupOnly = command.Group.ToUpper();

                    if (groupOnly == StringLookup.StringTable.GetString(10056))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10176);
                        command.ImageIndex = 14;
                    }
                    else if (groupOnly == StringLookup.StringTable.GetString(10070))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10192);
                        command.ImageIndex = 37;
                    }
                    else if (groupOnly == StringLookup.StringTable.GetString(10106))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10232);
                        command.ImageIndex = 48;
                    }
                    else if (groupOnly == StringLookup.StringTable.GetString(10124))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10252);
                        command.ImageIndex = 20;
                    }
                    else if (groupOnly == StringLookup.StringTable.GetString(10144))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10274);
                        command.ImageIndex = 13;
                    }
                    else if (groupOnly == StringLookup.StringTable.GetString(10156))
                    {
                        _customOutput = StringLookup.StringTable.GetString(10286);
                        command.ImageIndex = 20;
                    }
                    else
                        _customOutput = command.Group;

                    return _customOutput;
                }

                #endregion
                ///////////////////////////////////
                #region Commands

                string groupName = command.Group.ToUpper();
                string commandName = command.Name.ToUpper();

                if (groupName == StringLookup.StringTable.GetString(10306))
                {
                    if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAES || Common.ProductType == ProductTypes.TAS)
                    {
                        _customOutput = BuildColorLabel();
                    }
                }
                else if (groupName == StringLookup.StringTable.GetString(10332) || groupName == StringLookup.StringTable.GetString(10364) ||
                         groupName == StringLookup.StringTable.GetString(10404) || groupName == StringLookup.StringTable.GetString(10460))
                {
                    _customOutput = BuildMessageLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10508) || groupName == StringLookup.StringTable.GetString(10538) ||
                         groupName == StringLookup.StringTable.GetString(10576) || groupName == StringLookup.StringTable.GetString(10630))
                {
                    _customOutput = BuildFormLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10676) || groupName == StringLookup.StringTable.GetString(10684) ||
                         groupName == StringLookup.StringTable.GetString(10700) || groupName == StringLookup.StringTable.GetString(10732))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11342)))
                        _customOutput = BuildScheduleLabel();
                    else if (commandName.Equals(StringLookup.StringTable.GetString(11362)))
                        _customOutput = BuildFileLocationLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10756))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11398)))
                        _customOutput = BuildStoredProcedureLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10770))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11410)))
                        _customOutput = BuildLogonLabel(p);
                }
                else if (groupName == StringLookup.StringTable.GetString(10794) || groupName == StringLookup.StringTable.GetString(10828) ||
                         groupName == StringLookup.StringTable.GetString(10870) || groupName == StringLookup.StringTable.GetString(10928))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11434)) || commandName.Equals(StringLookup.StringTable.GetString(11470)))
                        _customOutput = BuildSearchLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10978))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11518)))
                        _customOutput = BuildColumnsLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(10998))
                {
                    _customOutput = BuildFileLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11008))
                {
                    _customOutput = BuildRangeLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11040) || groupName == StringLookup.StringTable.GetString(11080) ||
                         groupName == StringLookup.StringTable.GetString(11128) || groupName == StringLookup.StringTable.GetString(11192))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11536)) || commandName.Equals(StringLookup.StringTable.GetString(11578)) ||
                        commandName.Equals(StringLookup.StringTable.GetString(11624)) || commandName.Equals(StringLookup.StringTable.GetString(11666)))
                        _customOutput = BuildDatabaseLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11248))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11720)))
                        _customOutput = BuildMaskedTextLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11274))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11750)) || commandName.Equals(StringLookup.StringTable.GetString(11770)))
                        _customOutput = BuildFolderLabel();
                    else if (commandName.Equals(StringLookup.StringTable.GetString(11804)))
                        _customOutput = BuildQueryText();
                }
                else if (groupName == StringLookup.StringTable.GetString(11282))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11824)))
                        _customOutput = BuildRegistryLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11292))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11848)))
                        _customOutput = BuildTaskParameterLabel();
                    else if (commandName.Equals(StringLookup.StringTable.GetString(11874)))
                        _customOutput = BuildRunLabel();
                }
                else if (groupName == StringLookup.StringTable.GetString(11310))
                {
                    if (commandName.Equals(StringLookup.StringTable.GetString(11900)))
                    {
                        if (Convert.ToString(command.GetParameter(StringLookup.StringTable.GetString(11942))).Trim().Equals(StringLookup.StringTable.GetString(11960)))
                            _customOutput = BuildLinkLabel();
                    }
                }
                else if (groupName == StringLookup.StringTable.GetString(11322))
                {
                    if (commandName == StringLookup.StringTable.GetString(11966) || commandName == StringLookup.StringTable.GetString(12000) ||
                        commandName == StringLookup.StringTable.GetString(12022))
                    {
                        if (string
                            .IsNullOrEmpty(Convert
                                .ToString(command.GetParameter(StringLookup.StringTable.GetString(12046)))
                                .Trim()))
                            _customOutput = BuildStringLabel(command.Name);
                    }
                }

                #endregion
                ///////////////////////////////////
            }
            return _customOutput;
        }

        #region Less used functions
       
        private string BuildLogonLabel(bool e)
        {
            string _customOutput = "";
            string maskedPassword;

            try
            {
                bool isHashPassword = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(12068)));
                string password = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(12086)));
                string userName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(12098)));
                string domain = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(12108)));

                if (isHashPassword)
                {
                    maskedPassword = new string('*', password.Length);
                    try
                    {
                        System.Security.Cryptography.MD5 md5hash = System.Security.Cryptography.MD5.Create();
                        byte[] data;
                        data = System.Text.Encoding.Default.GetBytes(password);
                        byte[] result = md5hash.ComputeHash(data);
                        maskedPassword = new string('*', result.Length);
                    }
                    finally
                    {
                        if(e)
                            _customOutput = StringLookup.StringTable.GetString(12122) + maskedPassword + StringLookup.StringTable.GetString(12138) + userName + StringLookup.StringTable.GetString(12172);
                        else
                            _customOutput = StringLookup.StringTable.GetString(12178) + maskedPassword + StringLookup.StringTable.GetString(12206) + userName + StringLookup.StringTable.GetString(12220);
                    }
                }
                else
                {
                    if (e)
                        _customOutput = StringLookup.StringTable.GetString(12226) + new string('*', password.Length) + StringLookup.StringTable.GetString(12242) + userName + StringLookup.StringTable.GetString(12276);
                    else
                        _customOutput = StringLookup.StringTable.GetString(12282) + new string('*', password.Length) + StringLookup.StringTable.GetString(12310) + userName + StringLookup.StringTable.GetString(12324);
                }

                if (!domain.Equals(StringLookup.StringTable.GetString(12330)) && !e)
                    _customOutput += StringLookup.StringTable.GetString(12336) + domain + StringLookup.StringTable.GetString(12366);
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        private string BuildMessageLabel()
        {
            string _customOutput = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(12376)))
                {
                    displayImage = StringLookup.StringTable.GetString(12394);
                    extraMessage = StringLookup.StringTable.GetString(12412);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(12426)))
                {
                    displayImage = StringLookup.StringTable.GetString(12436);
                    extraMessage = StringLookup.StringTable.GetString(12444);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(12458)))
                {
                    displayImage = StringLookup.StringTable.GetString(12472);
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(12496))))
                        extraMessage = StringLookup.StringTable.GetString(12514);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(12576)))
                {
                    displayImage = StringLookup.StringTable.GetString(12602);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                string commandName = _comm.Name.ToUpper();
                if (commandName == StringLookup.StringTable.GetString(12628))
                {
                    _customOutput = displayImage + StringLookup.StringTable.GetString(12740) + _comm.GetParameter(StringLookup.StringTable.GetString(12770)) +
                              StringLookup.StringTable.GetString(12798) + _comm.GetParameter(StringLookup.StringTable.GetString(12828)) +
                              StringLookup.StringTable.GetString(12856) + _comm.GetParameter(StringLookup.StringTable.GetString(12874)) +
                              StringLookup.StringTable.GetString(12908) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(12660))
                {
                    _customOutput = displayImage + StringLookup.StringTable.GetString(12946) + _comm.GetParameter(StringLookup.StringTable.GetString(12966)) +
                              StringLookup.StringTable.GetString(12996) + _comm.GetParameter(StringLookup.StringTable.GetString(13026)) +
                              StringLookup.StringTable.GetString(13052) + _comm.GetParameter(StringLookup.StringTable.GetString(13070)) +
                              StringLookup.StringTable.GetString(13114) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(12688))
                {
                    _customOutput = displayImage + StringLookup.StringTable.GetString(13152) + _comm.GetParameter(StringLookup.StringTable.GetString(13180)) +
                              StringLookup.StringTable.GetString(13206) + _comm.GetParameter(StringLookup.StringTable.GetString(13236)) +
                              StringLookup.StringTable.GetString(13258) + _comm.GetParameter(StringLookup.StringTable.GetString(13276)) +
                              StringLookup.StringTable.GetString(13320) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(12716))
                {
                    _customOutput = displayImage + StringLookup.StringTable.GetString(13358) + _comm.GetParameter(StringLookup.StringTable.GetString(13378)) +
                              StringLookup.StringTable.GetString(13402) + _comm.GetParameter(StringLookup.StringTable.GetString(13432)) +
                              StringLookup.StringTable.GetString(13456) + _comm.GetParameter(StringLookup.StringTable.GetString(13474)) +
                              StringLookup.StringTable.GetString(13518) + extraMessage;
                }
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        private string BuildStoredProcedureLabel()
        {
            string _customOutput = "";

            try
            {
                string _packName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13556)));
                string _spName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13574)));
                string _paraName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13584)));
                string _direction = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13594)));
                string _containerName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13606)));


                if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(13618))) == 0)
                    _customOutput = StringLookup.StringTable.GetString(13634) + _spName + StringLookup.StringTable.GetString(13664);
                else if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(13674))) == 1)
                {
                    _customOutput =
                        StringLookup.StringTable.GetString(13690) +
                        _spName +
                        StringLookup.StringTable.GetString(13726) +
                        Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(13746))) +
                        StringLookup.StringTable.GetString(13772);
                }

                if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13782)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13804)))
                    _customOutput += StringLookup.StringTable.GetString(13826);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13870)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13892)))
                    _customOutput += StringLookup.StringTable.GetString(13902);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13944)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(13966)))
                    _customOutput +=  StringLookup.StringTable.GetString(13992);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14064)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14074)))
                    _customOutput +=  StringLookup.StringTable.GetString(14096);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14152)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14162)))
                    _customOutput +=  StringLookup.StringTable.GetString(14172);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14214)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14224)))
                    _customOutput +=  StringLookup.StringTable.GetString(14250);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14310)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14336)))
                    _customOutput += StringLookup.StringTable.GetString(14358);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14430)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14456)))
                    _customOutput +=  StringLookup.StringTable.GetString(14466);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14526)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.GetString(14552)))
                    _customOutput +=  StringLookup.StringTable.GetString(14578);
                else
                    _customOutput =
                            _customOutput +
                            StringLookup.StringTable.GetString(14624) +
                            _direction +
                            StringLookup.StringTable.GetString(14644) +
                            _containerName +
                            StringLookup.StringTable.GetString(14656);
                if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(14662))) == 0)
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(14678) + _paraName + StringLookup.StringTable.GetString(14712);
                _customOutput = _customOutput + StringLookup.StringTable.GetString(14718) + _packName;
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        private string BuildScheduleLabel()
        {
            string _customOutput = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(14744)))
                {
                    displayImage = StringLookup.StringTable.GetString(14760);
                    extraMessage = StringLookup.StringTable.GetString(14798);
                    extraMessage += (string.Concat(StringLookup.StringTable.GetString(14812) , _comm.GetParameter(StringLookup.StringTable.GetString(14818))) != null && Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(14830))) != 0) ? StringLookup.StringTable.GetString(14842) + _comm.GetParameter(StringLookup.StringTable.GetString(14872)).ToString() + StringLookup.StringTable.GetString(14884) : "";
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(14946)))
                {
                    displayImage = StringLookup.StringTable.GetString(14954);
                    extraMessage = StringLookup.StringTable.GetString(14982);
                    extraMessage += (string.Concat(StringLookup.StringTable.GetString(14996) , _comm.GetParameter(StringLookup.StringTable.GetString(15002))) != null && Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15014))) != 0) ? StringLookup.StringTable.GetString(15026) + _comm.GetParameter(StringLookup.StringTable.GetString(15056)).ToString() + StringLookup.StringTable.GetString(15068) : "";
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(15130)))
                {
                    displayImage = StringLookup.StringTable.GetString(15142);
                    if(Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(15186))))
                        extraMessage = StringLookup.StringTable.GetString(15204);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(15266)))
                {
                    displayImage = StringLookup.StringTable.GetString(15290);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }
                string scheduleKind = _comm.GetParameter(StringLookup.StringTable.GetString(15336)).ToString();
                if (scheduleKind == StringLookup.StringTable.GetString(15360))
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.GetString(15372) +
                                  _comm.GetParameter(StringLookup.StringTable.GetString(15382)) +
                           StringLookup.StringTable.GetString(15402) + extraMessage;
                }
                else if (scheduleKind == StringLookup.StringTable.GetString(15366))
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.GetString(15444) +
                                  _comm.GetParameter(StringLookup.StringTable.GetString(15454)) +
                           StringLookup.StringTable.GetString(15474) + extraMessage;
                }
                else
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.GetString(15514) +
                                  _comm.GetParameter(StringLookup.StringTable.GetString(15524)) +
                           StringLookup.StringTable.GetString(15544) + extraMessage;
                }

                object parmRows;
                parmRows = _comm.GetParameter(StringLookup.StringTable.GetString(15586));
                if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15600))) == 1))
                {
                    int ByEvery = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15614)));
                    int ByHour = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15626)));
                    int ByMinute = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15640)));
                    int BySecond = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15658)));

                    _customOutput += StringLookup.StringTable.GetString(15676);
                    if (ByEvery > 0)
                    {
                        _customOutput += ByEvery.ToString();
                        if(ByEvery==1)
                            _customOutput += StringLookup.StringTable.GetString(15696);
                        else
                            _customOutput += StringLookup.StringTable.GetString(15708);
                    }
                    if (ByHour > 0)
                    {
                        if (ByEvery > 0)
                        {
                            if ((ByMinute > 0) || (BySecond > 0))
                                _customOutput += StringLookup.StringTable.GetString(15722);
                            else
                                _customOutput += StringLookup.StringTable.GetString(15730);
                        }
                        _customOutput += ByHour.ToString();
                        if (ByHour == 1)
                            _customOutput += StringLookup.StringTable.GetString(15744);
                        else
                            _customOutput += StringLookup.StringTable.GetString(15758);
                    }
                    if (ByMinute > 0)
                    {
                        if ((ByEvery > 0) || (ByHour > 0))
                        {
                            if (BySecond > 0)
                                _customOutput += StringLookup.StringTable.GetString(15774);
                            else
                                _customOutput += StringLookup.StringTable.GetString(15782);

                        }
                        _customOutput += ByMinute.ToString();
                        if (ByMinute == 1)
                            _customOutput += StringLookup.StringTable.GetString(15796);
                        else
                            _customOutput += StringLookup.StringTable.GetString(15814);
                    }
                    if (BySecond > 0)
                    {
                        if ((ByEvery > 0) || (ByHour > 0) || (ByMinute > 0))
                            _customOutput +=  StringLookup.StringTable.GetString(15834);
                        _customOutput += BySecond.ToString();
                        if (BySecond == 1)
                            _customOutput += StringLookup.StringTable.GetString(15848);
                        else
                            _customOutput += StringLookup.StringTable.GetString(15866);
                    }

                }
                else if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15886))) == 2))
                {
                    string startTime = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(15900)));
                    string endTime = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(15914)));
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(15928) + startTime + StringLookup.StringTable.GetString(15950) + endTime + StringLookup.StringTable.GetString(15964);
                }
                else if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(15978))) == 3))
                {
                    string time = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(15992)));
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(16004) + time + StringLookup.StringTable.GetString(16024);
                }
                _customOutput = _customOutput + StringLookup.StringTable.GetString(16038) + extraMessage;
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        private void AppendPositionText(ref System.Text.StringBuilder stringReplacer, int position, string topLabel, string topParam, string tl, string topParamB)
        {
            if(StringLookup.StringTable.en4NfTveM(112))
            {
                switch (position)
                {
                    case 1:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16044), StringLookup.StringTable.GetString(16070), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16088), StringLookup.StringTable.GetString(16114), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16132), StringLookup.StringTable.GetString(16158), tl);
                        break;
                    case 2:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16176), StringLookup.StringTable.GetString(16202), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16228), StringLookup.StringTable.GetString(16254), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16280), StringLookup.StringTable.GetString(16306), tl);
                        break;
                    case 3:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16332), StringLookup.StringTable.GetString(16366), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16380), StringLookup.StringTable.GetString(16414), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16428), StringLookup.StringTable.GetString(16462), tl, topParamB);
                        break;
                    case 4:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16476), StringLookup.StringTable.GetString(16510), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16530), StringLookup.StringTable.GetString(16564), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16584), StringLookup.StringTable.GetString(16618), tl, topParamB);
                        break;
                    case 5:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16638), StringLookup.StringTable.GetString(16672), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16694), StringLookup.StringTable.GetString(16728), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16750), StringLookup.StringTable.GetString(16784), tl, topParamB);
                        break;
                    case 6:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16806), StringLookup.StringTable.GetString(16840), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16856), StringLookup.StringTable.GetString(16890), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16906), StringLookup.StringTable.GetString(16940), tl, topParamB);
                        break;
                    case 7:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(16956), StringLookup.StringTable.GetString(16992), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17014), StringLookup.StringTable.GetString(17050), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17072), StringLookup.StringTable.GetString(17108), tl, topParamB);
                        break;
                    case 8:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17130), StringLookup.StringTable.GetString(17164), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17184), StringLookup.StringTable.GetString(17218), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17238), StringLookup.StringTable.GetString(17272), tl, topParamB);
                        break;
                    case 9:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17292), StringLookup.StringTable.GetString(17318), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17338), StringLookup.StringTable.GetString(17364), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17384), StringLookup.StringTable.GetString(17410), tl);
                        break;
                    case 10:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17430), StringLookup.StringTable.GetString(17466), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17480), StringLookup.StringTable.GetString(17516), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                            stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17530), StringLookup.StringTable.GetString(17566), tl, topParamB);
                        break;
                    case 11:
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17580), StringLookup.StringTable.GetString(17602), topParamB);
                        break;
                    case 13:
	                        stringReplacer.AppendFormat(StringLookup.StringTable.GetString(17622), StringLookup.StringTable.GetString(17644) + EnvironmentVariables.exp8Cn9Rp, topParamB);
                        break;
                }
            }
        }

        private string BuildSearchLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(17670)))
                {
                    displayImage = StringLookup.StringTable.GetString(17686) + EnvironmentVariables.exp8Cn9Rp;
                    extraMessage = StringLookup.StringTable.GetString(17714);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(17728)))
                {
                    displayImage = StringLookup.StringTable.GetString(17736) + EnvironmentVariables.exp8Cn9Rp;
                    extraMessage = StringLookup.StringTable.GetString(17754);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(17768)))
                {
                    displayImage = StringLookup.StringTable.GetString(17780) + EnvironmentVariables.exp8Cn9Rp;
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(17814))))
                        extraMessage = StringLookup.StringTable.GetString(17832);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(17894)))
                {
                    displayImage = StringLookup.StringTable.GetString(17920) + EnvironmentVariables.exp8Cn9Rp + ' ';
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                if (_comm.Name.ToLower().Equals(StringLookup.StringTable.GetString(17956)))
                    displayImage += StringLookup.StringTable.GetString(17992);
                else
                    displayImage += StringLookup.StringTable.GetString(18012);

                System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();
                int ci = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(18048)));
                string tt = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18076)));
                string tr = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18094)));
                string topLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18116)));
                string topParam = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18142)));
                string tl = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18164)));
                string topParamB = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18198)));

                AppendPositionText(ref stringReplacer, ci, topLabel, topParam, tl, topParamB);

                
                string labeller = tr.Length > 0 ? tr : tt;
                stringReplacer.AppendFormat(StringLookup.StringTable.GetString(18226), labeller);


                disResult = displayImage + stringReplacer.ToString() + extraMessage;

                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildMaskedTextLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                int sbType = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(18276)));
                if (sbType == 2)
                {
                    if (Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18304))) == StringLookup.StringTable.GetString(18320))
                    {
                        displayImage = StringLookup.StringTable.GetString(18326);
                        extraMessage = StringLookup.StringTable.GetString(18348);
                    }
                    else if (Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18356))) == StringLookup.StringTable.GetString(18372))
                    {
                        displayImage = StringLookup.StringTable.GetString(18380);
                        extraMessage = StringLookup.StringTable.GetString(18408);
                    }
                    else
                        return disResult;

                    System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();

                    string tb = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18420)));
                    string rightLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18438)));
                    string bottomLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18460)));
                    string firstName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18486)));
                    string middleName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18508)));
                    string title = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(18542)));
                    string bottomText = rightLabel.Length > 0 ? rightLabel : tb;


                    disResult = displayImage +
                                 StringLookup.StringTable.GetString(18568) +
                                 string.Empty.PadLeft(title.Length, '*') +
                                 StringLookup.StringTable.GetString(18574) + extraMessage +
                                 StringLookup.StringTable.GetString(18582) +
                                 bottomLabel +
                                 StringLookup.StringTable.GetString(18588) +
                                 bottomText +
                                 StringLookup.StringTable.GetString(18626);
                }
                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildDatabaseLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(18632)))
                {
                    displayImage = StringLookup.StringTable.GetString(18648) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = StringLookup.StringTable.GetString(18684);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(18698)))
                {
                    displayImage = StringLookup.StringTable.GetString(18706) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = StringLookup.StringTable.GetString(18732);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(18746)))
                {
                    displayImage = StringLookup.StringTable.GetString(18758) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(18800))))
                        extraMessage = StringLookup.StringTable.GetString(18818);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(18880)))
                {
                    displayImage = StringLookup.StringTable.GetString(18906) +EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                if (_comm.Name.ToLower().Equals(StringLookup.StringTable.GetString(18950)))
                    displayImage += StringLookup.StringTable.GetString(18992);

                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.GetString(19014)))
                    displayImage += StringLookup.StringTable.GetString(19068);

                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.GetString(19106)))
                    displayImage += StringLookup.StringTable.GetString(19148);
                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.GetString(19176)))
                    displayImage += StringLookup.StringTable.GetString(19222);

                System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();
                string tb = _comm.GetParameter(StringLookup.StringTable.GetString(19258)).ToString();
                string leftLabel = _comm.GetParameter(StringLookup.StringTable.GetString(19284)).ToString();
                disResult = displayImage + tb + StringLookup.StringTable.GetString(19310) + leftLabel + StringLookup.StringTable.GetString(19350) + extraMessage;
                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildStringLabel(string commandName)
        {
            try
            {
                string _customOutput = "";
                string Heading = StringLookup.StringTable.GetString(19356);
                string Color = StringLookup.StringTable.GetString(19380);

                string operation = commandName.ToUpper();
                if (operation == StringLookup.StringTable.GetString(19402))
                {
                    Heading += StringLookup.StringTable.GetString(19482);
                    _customOutput = Heading + StringLookup.StringTable.GetString(19528) + Color +
                                      StringLookup.StringTable.GetString(19534) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19564))).Trim() +
                                      StringLookup.StringTable.GetString(19574) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19604))).Trim() +
                                      StringLookup.StringTable.GetString(19622);
                }
                else if (operation == StringLookup.StringTable.GetString(19436))
                {
                    Heading += StringLookup.StringTable.GetString(19628);
                    _customOutput = Heading + StringLookup.StringTable.GetString(19658) + Color +
                                      StringLookup.StringTable.GetString(19664) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19694))).Trim() +
                                      StringLookup.StringTable.GetString(19704);
                }
                else if (operation == StringLookup.StringTable.GetString(19458))
                {
                    Heading += StringLookup.StringTable.GetString(19710);
                    _customOutput = Heading + StringLookup.StringTable.GetString(19750) + Color +
                                      StringLookup.StringTable.GetString(19756) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19786))).Trim() +
                                      StringLookup.StringTable.GetString(19796);
                }
                return _customOutput;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildLinkLabel()
        {
            try
            {
                string _customOutput = "";
                string label = StringLookup.StringTable.GetString(19802);
                string link = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19830))).Trim();
                string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19842))).Trim();
                string sqlParam = StringLookup.StringTable.GetString(19854);
                string withinTan = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(19866))) ? StringLookup.StringTable.GetString(19876) : "";
                string equ = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(19886))).Trim().Equals(StringLookup.StringTable.GetString(19916)) ? StringLookup.StringTable.GetString(19934) : StringLookup.StringTable.GetString(19922);
                string disp = link + StringLookup.StringTable.GetString(19958) + sp + StringLookup.StringTable.GetString(19988) + withinTan +
                              StringLookup.StringTable.GetString(19996) + sqlParam + StringLookup.StringTable.GetString(20026) + equ + StringLookup.StringTable.GetString(20066);
                _customOutput = label + StringLookup.StringTable.GetString(20072) + disp;

                return _customOutput;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildRunLabel()
        {
            try
            {
                string _customOutput_1 = "";
                string _customOutput = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(20124))).Trim();
                
                if (!_customOutput.Equals(""))
                {
                    if (_customOutput.Contains(StringLookup.StringTable.GetString(20138)))
                    {
                        if (_customOutput.Contains(StringLookup.StringTable.GetString(20144)))
                        {
                            if (!_customOutput.Contains(StringLookup.StringTable.GetString(20150)))
                            {
                                _customOutput_1 = StringLookup.StringTable.GetString(20156) + _customOutput + StringLookup.StringTable.GetString(20220);
                            }
                            else
                            {
                                int k = _customOutput.LastIndexOf('/');
                                string file = _customOutput.Substring(0,
                                    _customOutput.Length - (_customOutput.Length - k));
                                string arguments = _customOutput.Substring(k + 1,
                                    _customOutput.Length - (k + 1));
                                _customOutput_1 = StringLookup.StringTable.GetString(20226) + file +
                                                  StringLookup.StringTable.GetString(20320) +
                                                  arguments + StringLookup.StringTable.GetString(20358);
                            }
                        }
                        else
                        {
                            _customOutput_1 = StringLookup.StringTable.GetString(20364) + _customOutput + StringLookup.StringTable.GetString(20428);
                        }
                    }
                    else
                    {
                        if (_customOutput.EndsWith(StringLookup.StringTable.GetString(20434)))
                        {
                            if (_customOutput.Contains(StringLookup.StringTable.GetString(20440)))
                            {
                                int k = _customOutput.LastIndexOf('/');
                                string file = _customOutput.Substring(0,
                                    _customOutput.Length - (_customOutput.Length - k));
                                string arguments = _customOutput.Substring(k + 1,
                                    _customOutput.Length - (k + 1));
                                _customOutput_1 = StringLookup.StringTable.GetString(20446) + file +
                                                  StringLookup.StringTable.GetString(20540) +
                                                  arguments + StringLookup.StringTable.GetString(20578);
                            }
                            else
                            {
                                _customOutput_1 = StringLookup.StringTable.GetString(20584) + _customOutput +
                                                  StringLookup.StringTable.GetString(20648);
                            }
                        }
                        else
                        {
                            _customOutput_1 = StringLookup.StringTable.GetString(20654) + _customOutput + StringLookup.StringTable.GetString(20718);
                        }
                    }
                }
                return _customOutput_1;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildTaskParameterLabel()
        {
            try
            {
                string _customOutput = "";
                string parmname = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(20724))).Trim();
                string parvalue = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(20738))).Trim();
                if (!parmname.Equals("") || !parvalue.Equals(""))
                {
                    if (parmname.Contains(StringLookup.StringTable.GetString(20748)))
                    {
                        String[] arguments;
                        arguments = parmname.Split('*');
                        string file = "";
                        if (arguments[0].Length > 0)
                            file = arguments[0].Substring(0, arguments[0].Length - 1);
                        _customOutput = StringLookup.StringTable.GetString(20754) + file +
                                           StringLookup.StringTable.GetString(20828) +
                                           parmname + StringLookup.StringTable.GetString(20866);
                    }
                    else if (parvalue.Contains(StringLookup.StringTable.GetString(20872)))
                    {
                        String[] arguments;
                        arguments = parvalue.Split('*');
                        string file = "";
                        if (arguments[0].Length > 0)
                            file = arguments[0].Substring(0, arguments[0].Length - 1);
                        _customOutput = StringLookup.StringTable.GetString(20878) + file +
                                          StringLookup.StringTable.GetString(20952) +
                                          parvalue + StringLookup.StringTable.GetString(20990);
                    }
                    else
                    {
                        if (!parmname.Equals(""))
                            _customOutput = StringLookup.StringTable.GetString(20996) + parmname +
                                              StringLookup.StringTable.GetString(21040);
                        else if (!parvalue.Equals(""))
                            _customOutput = StringLookup.StringTable.GetString(21046) + parvalue +
                                              StringLookup.StringTable.GetString(21090);
                    }
                }
                return _customOutput;

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string BuildRegistryLabel()
        {
            try
            {
                string disp = "";
                string path = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(21096))).Trim();
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(21108)));
                string valname = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(21126)));

                if (string.IsNullOrEmpty(path))
                {
                    disp = StringLookup.StringTable.GetString(21140) + valname + StringLookup.StringTable.GetString(21218) + value;
                }
                else
                {
                    disp = StringLookup.StringTable.GetString(21246) + path + StringLookup.StringTable.GetString(21298) + valname + StringLookup.StringTable.GetString(21364) + value;
                }
                return disp;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string GetKeyField(string pkkField)
        {
            string result = "";

            if(!StringLookup.StringTable.en4NfTveM(116))
            {
                Dictionary<string, string> typeDic = new Dictionary<string, string>();

                typeDic.Add(StringLookup.StringTable.GetString(21392), StringLookup.StringTable.GetString(21398));
                typeDic.Add(StringLookup.StringTable.GetString(21418), StringLookup.StringTable.GetString(21424));
                typeDic.Add(StringLookup.StringTable.GetString(21454), StringLookup.StringTable.GetString(21460));
                typeDic.Add(StringLookup.StringTable.GetString(21486), StringLookup.StringTable.GetString(21492));
                typeDic.Add(StringLookup.StringTable.GetString(21514), StringLookup.StringTable.GetString(21520));
                typeDic.Add(StringLookup.StringTable.GetString(21540), StringLookup.StringTable.GetString(21546));
                typeDic.Add(StringLookup.StringTable.GetString(21570), StringLookup.StringTable.GetString(21576));
                typeDic.Add(StringLookup.StringTable.GetString(21600), StringLookup.StringTable.GetString(21606));
                typeDic.Add(StringLookup.StringTable.GetString(21626), StringLookup.StringTable.GetString(21632));
                typeDic.Add(StringLookup.StringTable.GetString(21654), StringLookup.StringTable.GetString(21660));
                typeDic.Add(StringLookup.StringTable.GetString(21682), StringLookup.StringTable.GetString(21690));
                typeDic.Add(StringLookup.StringTable.GetString(21722), StringLookup.StringTable.GetString(21730));
                typeDic.Add(StringLookup.StringTable.GetString(21750), StringLookup.StringTable.GetString(21758));
                typeDic.Add(StringLookup.StringTable.GetString(21782), StringLookup.StringTable.GetString(21790));
                typeDic.Add(StringLookup.StringTable.GetString(21810), StringLookup.StringTable.GetString(21818));
                typeDic.Add(StringLookup.StringTable.GetString(21848), StringLookup.StringTable.GetString(21856));
                typeDic.Add(StringLookup.StringTable.GetString(21874), StringLookup.StringTable.GetString(21882));
                typeDic.Add(StringLookup.StringTable.GetString(21900), StringLookup.StringTable.GetString(21908));
                typeDic.Add(StringLookup.StringTable.GetString(21926), StringLookup.StringTable.GetString(21934));
                typeDic.Add(StringLookup.StringTable.GetString(21956), StringLookup.StringTable.GetString(21964));
                typeDic.Add(StringLookup.StringTable.GetString(21990), StringLookup.StringTable.GetString(21998));
                typeDic.Add(StringLookup.StringTable.GetString(22022), StringLookup.StringTable.GetString(22030));
                typeDic.Add(StringLookup.StringTable.GetString(22062), StringLookup.StringTable.GetString(22070));
                typeDic.Add(StringLookup.StringTable.GetString(22086), StringLookup.StringTable.GetString(22094));
                typeDic.Add(StringLookup.StringTable.GetString(22112), StringLookup.StringTable.GetString(22120));
            

	        typeDic.Add(StringLookup.StringTable.GetString(22138), StringLookup.StringTable.GetString(22146));
	        typeDic.Add(StringLookup.StringTable.GetString(22164), StringLookup.StringTable.GetString(22172));
	        typeDic.Add(StringLookup.StringTable.GetString(22190), StringLookup.StringTable.GetString(22198));
	        typeDic.Add(StringLookup.StringTable.GetString(22216), StringLookup.StringTable.GetString(22224));
	        typeDic.Add(StringLookup.StringTable.GetString(22242), StringLookup.StringTable.GetString(22250));
	        typeDic.Add(StringLookup.StringTable.GetString(22268), StringLookup.StringTable.GetString(22276));
	        typeDic.Add(StringLookup.StringTable.GetString(22294), StringLookup.StringTable.GetString(22302));
	        typeDic.Add(StringLookup.StringTable.GetString(22320), StringLookup.StringTable.GetString(22328));
	        typeDic.Add(StringLookup.StringTable.GetString(22348), StringLookup.StringTable.GetString(22356));
	        typeDic.Add(StringLookup.StringTable.GetString(22376), StringLookup.StringTable.GetString(22384));
	        typeDic.Add(StringLookup.StringTable.GetString(22404), StringLookup.StringTable.GetString(22412));
	        typeDic.Add(StringLookup.StringTable.GetString(22432), StringLookup.StringTable.GetString(22440));
	        typeDic.Add(StringLookup.StringTable.GetString(22460), StringLookup.StringTable.GetString(22468));
	        typeDic.Add(StringLookup.StringTable.GetString(22488), StringLookup.StringTable.GetString(22496));
	        typeDic.Add(StringLookup.StringTable.GetString(22516), StringLookup.StringTable.GetString(22524));
	        typeDic.Add(StringLookup.StringTable.GetString(22544), StringLookup.StringTable.GetString(22552));
	        typeDic.Add(StringLookup.StringTable.GetString(22572), StringLookup.StringTable.GetString(22580));
	        typeDic.Add(StringLookup.StringTable.GetString(22600), StringLookup.StringTable.GetString(22608));
	        typeDic.Add(StringLookup.StringTable.GetString(22628), StringLookup.StringTable.GetString(22636));
	        typeDic.Add(StringLookup.StringTable.GetString(22656), StringLookup.StringTable.GetString(22664));
	        typeDic.Add(StringLookup.StringTable.GetString(22684), StringLookup.StringTable.GetString(22692));
	        typeDic.Add(StringLookup.StringTable.GetString(22712), StringLookup.StringTable.GetString(22720));

                if (typeDic.ContainsKey(pkkField))
                    result = typeDic[pkkField];
            }

            return result;
        }

        private string BuildFolderLabel()
        {
            try
            {
                string _customOutput = "";
                string disp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(22740)));
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(22758)));
                string pkTable = "";
                bool enc = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(22770))); 
                bool encrSP = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(22788)));
                

                if (enc) value = new string('*', value.Length);

                if (encrSP)
                {
                    string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(22810)));
                    pkTable = GetKeyField(sp);
                    _customOutput = StringLookup.StringTable.GetString(22828) + value +
                               StringLookup.StringTable.GetString(22894) + pkTable + StringLookup.StringTable.GetString(22928) + disp +
                               StringLookup.StringTable.GetString(22984);
                }
                else
                {
                    _customOutput = StringLookup.StringTable.GetString(22990) + value +
                               StringLookup.StringTable.GetString(23056) + disp +
                               StringLookup.StringTable.GetString(23112);
                }
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string BuildColumnsLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                System.Array cols = null;
                string columDetails = string.Empty;

                _customOutput = StringLookup.StringTable.GetString(23118);
                _customOutput = _customOutput + _comm.GetParameter(StringLookup.StringTable.GetString(23168)) + StringLookup.StringTable.GetString(23180);

                cols = (System.Array) _comm.GetParameter(StringLookup.StringTable.GetString(23190));
                if (cols != null)
                {
                    for (int i = 0; i < cols.GetLength(0); i++)
                    {
                        if (columDetails.Length == 0)
                            columDetails = cols.GetValue(i, 0).ToString();
                        else
                            columDetails = columDetails + StringLookup.StringTable.GetString(23212) +
                                           cols.GetValue(i, 0).ToString();
                    }
                    if (columDetails.Length > 0)
                        _customOutput = _customOutput + StringLookup.StringTable.GetString(23220) + columDetails + StringLookup.StringTable.GetString(23252);
                }
                if ((bool) _comm.GetParameter(StringLookup.StringTable.GetString(23262)))
                {
                    columDetails = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(23286)));
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(23296) + columDetails + StringLookup.StringTable.GetString(23352);
                    if ((bool) _comm.GetParameter(StringLookup.StringTable.GetString(23358)))
                        _customOutput += StringLookup.StringTable.GetString(23374);
                    _customOutput += StringLookup.StringTable.GetString(23426);
                }
                if (!_comm.GetParameter(StringLookup.StringTable.GetString(23434)).ToString().Equals(string.Empty))
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(23452) +
                                    _comm.GetParameter(StringLookup.StringTable.GetString(23472)) +
                                    StringLookup.StringTable.GetString(23490);
                _customOutput = _customOutput + StringLookup.StringTable.GetString(23514) + _comm.GetParameter(StringLookup.StringTable.GetString(23540)).ToString() +
                                StringLookup.StringTable.GetString(23558);
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string BuildFileLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string mode = string.Empty;

                if (_comm.Parameters[StringLookup.StringTable.GetString(23564)].Value.ToString().ToUpper()
                    .Contains(StringLookup.StringTable.GetString(23590)))
                {
                    if (_comm.Parameters[StringLookup.StringTable.GetString(23602)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(23618)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(23626) + _comm.GetParameter(StringLookup.StringTable.GetString(23692)).ToString() +
                                        StringLookup.StringTable.GetString(23718) + _comm.GetParameter(StringLookup.StringTable.GetString(23766))+
                                        StringLookup.StringTable.GetString(23788);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.GetString(23794)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(23810)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(23818) + _comm.GetParameter(StringLookup.StringTable.GetString(23902)).ToString() +
                                        StringLookup.StringTable.GetString(23928) + _comm.GetParameter(StringLookup.StringTable.GetString(23976)) +
                                        StringLookup.StringTable.GetString(23998);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.GetString(24004)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(24020)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(24028) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(24110)).ToString() +
                                        StringLookup.StringTable.GetString(24136)+ _comm.GetParameter(StringLookup.StringTable.GetString(24184))+
                                        StringLookup.StringTable.GetString(24206);
                    }
                }
                if (_comm.Parameters[StringLookup.StringTable.GetString(24212)].Value.ToString().Equals(StringLookup.StringTable.GetString(24228))
                    && _comm.GetParameter(StringLookup.StringTable.GetString(24234)).ToString().Equals(string.Empty))
                {
                    _customOutput = StringLookup.StringTable.GetString(24248) +
                                    _comm.GetParameter(StringLookup.StringTable.GetString(24284)).ToString() +
                                    StringLookup.StringTable.GetString(24296)+_comm.GetParameter(StringLookup.StringTable.GetString(24328))+
                                    StringLookup.StringTable.GetString(24354);
                }
                if (_comm.Parameters[StringLookup.StringTable.GetString(24360)].Value.ToString().ToUpper()
                    .Contains(StringLookup.StringTable.GetString(24386)))
                {
                    if (_comm.Parameters[StringLookup.StringTable.GetString(24408)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(24424)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(24432) + _comm.GetParameter(StringLookup.StringTable.GetString(24526)) +
                                        StringLookup.StringTable.GetString(24552) + _comm.GetParameter(StringLookup.StringTable.GetString(24600)) +
                                        StringLookup.StringTable.GetString(24622);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.GetString(24628)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(24644)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(24652) + _comm.GetParameter(StringLookup.StringTable.GetString(24748)) +
                                        StringLookup.StringTable.GetString(24774) + _comm.GetParameter(StringLookup.StringTable.GetString(24822)) +
                                        StringLookup.StringTable.GetString(24844);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.GetString(24850)].Value.ToString()
                        .Equals(StringLookup.StringTable.GetString(24866)))
                    {
                        _customOutput = StringLookup.StringTable.GetString(24872) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(24972)) +
                                        StringLookup.StringTable.GetString(24998)+ _comm.GetParameter(StringLookup.StringTable.GetString(25018)).ToString().Trim()+
                                        StringLookup.StringTable.GetString(25038);
                    }
                }
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string BuildRangeLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string mode = string.Empty;

                _customOutput = StringLookup.StringTable.GetString(25044);
                _customOutput = _customOutput + StringLookup.StringTable.GetString(25132) + _comm.GetParameter(StringLookup.StringTable.GetString(25138)) +
                                StringLookup.StringTable.GetString(25164);

                if ((bool) _comm.GetParameter(StringLookup.StringTable.GetString(25170)))
                {
                    if (!string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25210)).ToString()) &&
                        !string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25226)).ToString()))
                    {
                        _customOutput = _customOutput + StringLookup.StringTable.GetString(25240) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(25264)).ToString() +
                                        StringLookup.StringTable.GetString(25280) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(25298)).ToString() +
                                        StringLookup.StringTable.GetString(25312);
                    }
                    else if (!string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25318)).ToString()) &&
                             string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25334)).ToString()))
                        _customOutput = _customOutput + StringLookup.StringTable.GetString(25348) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(25368)).ToString() +
                                        StringLookup.StringTable.GetString(25384);
                    else if (string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25390)).ToString()) &&
                             !string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.GetString(25406)).ToString()))
                        _customOutput = _customOutput + StringLookup.StringTable.GetString(25420) +
                                        _comm.GetParameter(StringLookup.StringTable.GetString(25442)).ToString() +
                                        StringLookup.StringTable.GetString(25456);
                }
                _customOutput = _customOutput + StringLookup.StringTable.GetString(25462) +
                                _comm.GetParameter(StringLookup.StringTable.GetString(25496)).ToString();
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string BuildFormLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(25532)))
                {
                    displayImage = StringLookup.StringTable.GetString(25550);
                    extraMessage = StringLookup.StringTable.GetString(25568);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(25582)))
                {
                    displayImage = StringLookup.StringTable.GetString(25592);
                    extraMessage = StringLookup.StringTable.GetString(25600);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(25614)))
                {
                    displayImage = StringLookup.StringTable.GetString(25628);
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(25652))))
                        extraMessage = StringLookup.StringTable.GetString(25670);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.GetString(25732)))
                {
                    displayImage = StringLookup.StringTable.GetString(25758);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                string commandName = _comm.Name.ToLower();
                if (commandName == StringLookup.StringTable.GetString(25784))
                {
                    disResult = displayImage + StringLookup.StringTable.GetString(25908) + _comm.GetParameter(StringLookup.StringTable.GetString(25956)) +
                                 StringLookup.StringTable.GetString(25966) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(25812))
                {
                    disResult = displayImage + StringLookup.StringTable.GetString(25972) + _comm.GetParameter(StringLookup.StringTable.GetString(26036)) +
                                 StringLookup.StringTable.GetString(26046) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(25846))
                {
                    disResult = displayImage + StringLookup.StringTable.GetString(26052) + _comm.GetParameter(StringLookup.StringTable.GetString(26104)) +
                                 StringLookup.StringTable.GetString(26118) + _comm.GetParameter(StringLookup.StringTable.GetString(26148)) +
                                 StringLookup.StringTable.GetString(26158) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.GetString(25874))
                {
                    disResult = displayImage + StringLookup.StringTable.GetString(26164) + _comm.GetParameter(StringLookup.StringTable.GetString(26232)) +
                                 StringLookup.StringTable.GetString(26246) + _comm.GetParameter(StringLookup.StringTable.GetString(26276)) +
                                 StringLookup.StringTable.GetString(26286) + extraMessage;
                }
                return disResult;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string BuildQueryText()
        {
            try
            {
                string _customOutput = "";
                string disp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(26292)));
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(26310)));
                int type = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.GetString(26322)));
                string withinQt = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(26344))); 
                string withinTan = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(26368))); 
                string pkk = "";
                string table = "";
                string keyField = "";
                bool enc = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(26390))); 
                bool encrSP = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.GetString(26408)));

                if (enc) value = new string('*', value.Length);

	            if (type == 0)
	            {
		            pkk = StringLookup.StringTable.GetString(26430);
		            table = withinQt;
	            }
	            else
	            {
		            pkk = StringLookup.StringTable.GetString(26450);
		            table = withinTan;
	            }
	            if (encrSP)
                {
                    string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(26468)));
                    keyField = GetKeyField(sp);
                    _customOutput = StringLookup.StringTable.GetString(26486) + pkk +
                               StringLookup.StringTable.GetString(26550) + table +
                               StringLookup.StringTable.GetString(26558) + value +
                               StringLookup.StringTable.GetString(26580) + keyField +
                               StringLookup.StringTable.GetString(26614)  + disp +
                               StringLookup.StringTable.GetString(26670);

                }
                else
                {
                    _customOutput = StringLookup.StringTable.GetString(26676) + pkk +
                               StringLookup.StringTable.GetString(26740) + table +
                               StringLookup.StringTable.GetString(26748) + value +
                               StringLookup.StringTable.GetString(26770) + disp +
                               StringLookup.StringTable.GetString(26826);
                }
                return _customOutput;

            }
            catch
            {
                return string.Empty;
            }
        }

        private string BuildFileLocationLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string displaychar = string.Empty;
                string qChar = string.Empty;
                object directory = _comm.GetParameter(StringLookup.StringTable.GetString(26832));
                object file = _comm.GetParameter(StringLookup.StringTable.GetString(26850));
                object position = _comm.GetParameter(StringLookup.StringTable.GetString(26868));

                if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.GetString(26884)))
                    displaychar = StringLookup.StringTable.GetString(26908);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.GetString(26934)))
                    displaychar = StringLookup.StringTable.GetString(26942);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.GetString(26950)))
                    displaychar = StringLookup.StringTable.GetString(26966);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.GetString(26984)))
                    displaychar = StringLookup.StringTable.GetString(27016);

                if (position != null && Convert.ToInt32(position) == 1)
                    qChar = StringLookup.StringTable.GetString(27040);
                else if (position != null && Convert.ToInt32(position) == 2)
                    qChar = StringLookup.StringTable.GetString(27058);
                else if (position != null && Convert.ToInt32(position) == 3)
                    qChar = StringLookup.StringTable.GetString(27094);

                if (string.IsNullOrEmpty(Convert.ToString(directory)))
                    _customOutput = displaychar + StringLookup.StringTable.GetString(27132) + qChar +
                                    StringLookup.StringTable.GetString(27138) + Convert.ToString(file) + StringLookup.StringTable.GetString(27160) +
                                    Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(27220))) + StringLookup.StringTable.GetString(27246);
                else
                    _customOutput = displaychar + StringLookup.StringTable.GetString(27252) + qChar +
                                    StringLookup.StringTable.GetString(27258) + Convert.ToString(file) + StringLookup.StringTable.GetString(27280) + directory +
                                    StringLookup.StringTable.GetString(27290) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.GetString(27352))) + StringLookup.StringTable.GetString(27378);
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        #region TAReplace colors
        private string BuildColorLabel()
        {
            string _customOutput = string.Empty;
            try
            {
                object foreColor = _comm.GetParameter(StringLookup.StringTable.GetString(27384));
                object BackColor = _comm.GetParameter(StringLookup.StringTable.GetString(27410));
                _customOutput = StringLookup.StringTable.GetString(27426);
                if (!string.IsNullOrEmpty(Convert.ToString(foreColor)) && !string.IsNullOrEmpty(Convert.ToString(BackColor)))
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(27440) + foreColor + StringLookup.StringTable.GetString(27446) + Convert.ToString(BackColor) + StringLookup.StringTable.GetString(27452);
                else if (!string.IsNullOrEmpty(Convert.ToString(foreColor)))
                    _customOutput = _customOutput + StringLookup.StringTable.GetString(27458) + foreColor + StringLookup.StringTable.GetString(27464);
                return _customOutput;
            }
            catch
            {
                return _customOutput;
            }
        }
        #endregion
    }
}
