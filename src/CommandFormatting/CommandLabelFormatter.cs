/*
 * Turns a task command into a readable display label and, for many kinds of command, also sets the
 * command's ImageIndex. BuildCommandLabel stores the command in the _comm field and upper-cases
 * its Group and Name. It then matches them against entries from StringLookup.StringTable to pick
 * one private builder. That builder reads the command's parameters through GetParameter and joins
 * table entries with the parameter values. The builders share only _comm, so BuildCommandLabel
 * must run before any of them, including the public BuildQueryText. Most builders catch every
 * exception and return an empty or partly built string instead of throwing, and the static
 * constructor checks a license before the type is first used.
 */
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
    
    /// <summary>
    /// When the static constructor calls Validate, LicenseManager uses the provider named in this
    /// attribute. Apart from that check, an instance holds only _comm, so one formatter can be
    /// reused for many commands; each call to BuildCommandLabel replaces the command it works on.
    /// </summary>
    [LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class CommandLabelFormatter
    {
        /// <summary>
        /// Holds the command from the latest BuildCommandLabel call that passed the en4NfTveM(108)
        /// check. Every private builder reads Group, Name, parameters and ImageIndex from this
        /// field instead of taking the command as an argument. The field stays null until that
        /// first call, so calling BuildQueryText on a new instance throws NullReferenceException
        /// inside its try block and returns an empty string.
        /// </summary>
        Automation.Core.TaskModel.CommandModel.Command _comm;

        /// <summary>
        /// Runs once, before the type is first used. LicenseManager.Validate throws
        /// LicenseException when no valid license is granted. Thrown from a static constructor,
        /// that exception reaches callers as TypeInitializationException, and the type cannot be
        /// used for the rest of the application domain.
        /// </summary>
        static CommandLabelFormatter()
        {
            LicenseManager.Validate(typeof(CommandLabelFormatter));
        }

        /// <summary>
        /// Returns a label for the command, or an empty string when a group matches but its
        /// command-name test fails, or when no group matches at all. The p flag is used only by
        /// BuildLogonLabel. Group and Name must not be null: the Trim and ToUpper calls in this
        /// method sit outside any try block, so a null throws to the caller.
        /// </summary>
        public string BuildCommandLabel(Command command, bool p = false)
        {
            // Null is the result only for the en4NfTveM(108) case. Every other path first sets
            // this to an empty string, so callers can tell "skipped" (null) from "no label"
            // (empty).
            string _customOutput = null;

            // Formatting runs only when StringLookup.StringTable.en4NfTveM(108) returns false.
            // When it returns true, the method leaves _comm and the command untouched and returns
            // null.
            if (!StringLookup.StringTable.en4NfTveM(108))
            {
                // The command must be stored before dispatch, because the builders called below
                // take no command argument and read it only from _comm.
                _comm = command;
                _customOutput = "";

                ///////////////////////////////////
                #region Appplication

                if (command.Group.Trim().Length > 0 && command.Name.Trim().Length == 0)
                {
                    // Handles commands that have a Group but a blank Name; a whitespace-only Name
                    // counts as blank after Trim. The upper-cased Group is compared with six table
                    // entries, and each match returns a fixed label and sets a fixed ImageIndex.
                    // Two of the groups share index 20. An unmatched group returns the Group text
                    // in its original casing and leaves ImageIndex unchanged.
                    string groupOnly = command.Group.ToUpper();

                    if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10056))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10176);
                        command.ImageIndex = 14;
                    }
                    else if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10070))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10192);
                        command.ImageIndex = 37;
                    }
                    else if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10106))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10232);
                        command.ImageIndex = 48;
                    }
                    else if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10124))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10252);
                        command.ImageIndex = 20;
                    }
                    else if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10144))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10274);
                        command.ImageIndex = 13;
                    }
                    else if (groupOnly == StringLookup.StringTable.eXCZAxhVH(10156))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(10286);
                        command.ImageIndex = 20;
                    }
                    else
                        _customOutput = command.Group;

                    // Returning here means a group-only command never reaches the dispatch below,
                    // even when its Group equals one of the group entries tested there.
                    return _customOutput;
                }

                #endregion
                ///////////////////////////////////
                #region Commands

                string groupName = command.Group.ToUpper();
                // Both keys are upper-cased once, using the current culture, so every comparison
                // below is made against upper-case Group and Name. Several groups reach the same
                // builder through two to four alternative entries. Most groups also require a
                // specific Name before a builder runs; otherwise the result stays empty.
                string commandName = command.Name.ToUpper();

                if (groupName == StringLookup.StringTable.eXCZAxhVH(10306))
                {
                    // The color label is built only for the TA, TAES and TAS values of
                    // Common.ProductType. For any other product this group still matches, so no
                    // later branch is tried and the result stays empty.
                    if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAES || Common.ProductType == ProductTypes.TAS)
                    {
                        _customOutput = BuildColorLabel();
                    }
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10332) || groupName == StringLookup.StringTable.eXCZAxhVH(10364) ||
                         groupName == StringLookup.StringTable.eXCZAxhVH(10404) || groupName == StringLookup.StringTable.eXCZAxhVH(10460))
                {
                    // All four groups go to BuildMessageLabel with no Name check here. The builder
                    // picks a layout from the Name itself and returns an empty string for names it
                    // does not know.
                    _customOutput = BuildMessageLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10508) || groupName == StringLookup.StringTable.eXCZAxhVH(10538) ||
                         groupName == StringLookup.StringTable.eXCZAxhVH(10576) || groupName == StringLookup.StringTable.eXCZAxhVH(10630))
                {
                    // As with messages, the four form groups skip a Name check here;
                    // BuildFormLabel compares the lower-cased Name and returns empty for any other
                    // name.
                    _customOutput = BuildFormLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10676) || groupName == StringLookup.StringTable.eXCZAxhVH(10684) ||
                         groupName == StringLookup.StringTable.eXCZAxhVH(10700) || groupName == StringLookup.StringTable.eXCZAxhVH(10732))
                {
                    // In these four groups only two command names produce output: one goes to the
                    // schedule builder and one to the file-location builder. Any other name leaves
                    // the result empty.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11342)))
                        _customOutput = BuildScheduleLabel();
                    else if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11362)))
                        _customOutput = BuildFileLocationLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10756))
                {
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11398)))
                        _customOutput = BuildStoredProcedureLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10770))
                {
                    // The caller's p flag is passed straight through. In BuildLogonLabel it
                    // selects the other set of surrounding text and removes the domain suffix.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11410)))
                        _customOutput = BuildLogonLabel(p);
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10794) || groupName == StringLookup.StringTable.eXCZAxhVH(10828) ||
                         groupName == StringLookup.StringTable.eXCZAxhVH(10870) || groupName == StringLookup.StringTable.eXCZAxhVH(10928))
                {
                    // Two command names share the search builder, which tells them apart by
                    // comparing the lower-cased Name with one entry.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11434)) || commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11470)))
                        _customOutput = BuildSearchLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10978))
                {
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11518)))
                        _customOutput = BuildColumnsLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(10998))
                {
                    // BuildFileLabel runs for any Name in this group, and BuildRangeLabel below
                    // does the same for its group.
                    _customOutput = BuildFileLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11008))
                {
                    _customOutput = BuildRangeLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11040) || groupName == StringLookup.StringTable.eXCZAxhVH(11080) ||
                         groupName == StringLookup.StringTable.eXCZAxhVH(11128) || groupName == StringLookup.StringTable.eXCZAxhVH(11192))
                {
                    // Four names lead to BuildDatabaseLabel, which compares the lower-cased Name
                    // again to choose one of four descriptive fragments.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11536)) || commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11578)) ||
                        commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11624)) || commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11666)))
                        _customOutput = BuildDatabaseLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11248))
                {
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11720)))
                        _customOutput = BuildMaskedTextLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11274))
                {
                    // This group has two builders. Two names produce the folder label, and a third
                    // produces the query text through the public BuildQueryText, which reads the
                    // same _comm.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11750)) || commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11770)))
                        _customOutput = BuildFolderLabel();
                    else if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11804)))
                        _customOutput = BuildQueryText();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11282))
                {
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11824)))
                        _customOutput = BuildRegistryLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11292))
                {
                    // Within this group, one name gives the task-parameter label and another gives
                    // the run label; both builders read only _comm.
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11848)))
                        _customOutput = BuildTaskParameterLabel();
                    else if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11874)))
                        _customOutput = BuildRunLabel();
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11310))
                {
                    if (commandName.Equals(StringLookup.StringTable.eXCZAxhVH(11900)))
                    {
                        // The link label is built only when one parameter, converted to a string
                        // and trimmed, equals a specific table entry. Convert.ToString turns a
                        // missing (null) parameter into an empty string, so a missing value
                        // produces no label instead of an exception.
                        if (Convert.ToString(command.GetParameter(StringLookup.StringTable.eXCZAxhVH(11942))).Trim().Equals(StringLookup.StringTable.eXCZAxhVH(11960)))
                            _customOutput = BuildLinkLabel();
                    }
                }
                else if (groupName == StringLookup.StringTable.eXCZAxhVH(11322))
                {
                    if (commandName == StringLookup.StringTable.eXCZAxhVH(11966) || commandName == StringLookup.StringTable.eXCZAxhVH(12000) ||
                        commandName == StringLookup.StringTable.eXCZAxhVH(12022))
                    {
                        // The string label is built only when the checked parameter is null, empty
                        // or whitespace. The Name is passed on and upper-cased again inside
                        // BuildStringLabel to choose among its three layouts.
                        if (string
                            .IsNullOrEmpty(Convert
                                .ToString(command.GetParameter(StringLookup.StringTable.eXCZAxhVH(12046)))
                                .Trim()))
                            _customOutput = BuildStringLabel(command.Name);
                    }
                }

                #endregion
                ///////////////////////////////////
            }
            // Every dispatch branch ends here, as does the en4NfTveM(108) case. The value is null,
            // an empty string, or the text the chosen builder returned.
            return _customOutput;
        }

        #region Less used functions
       
        /// <summary>
        /// Builds a logon description from four parameters: a hash flag, the password, the user
        /// name and the domain. The password text itself never appears; only asterisks do, and how
        /// many depends on the hash flag. Flag e chooses between two sets of surrounding text and,
        /// when true, removes the domain suffix. Any exception, such as a hash flag that cannot be
        /// converted to a boolean, is caught, and the text built so far is returned.
        /// </summary>
        private string BuildLogonLabel(bool e)
        {
            string _customOutput = "";
            string maskedPassword;

            try
            {
                // Convert.ToBoolean treats a missing parameter as false, so commands without the
                // flag take the plain masking branch below. Convert.ToString makes a missing
                // password, user or domain an empty string.
                bool isHashPassword = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12068)));
                string password = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12086)));
                string userName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12098)));
                string domain = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12108)));

                if (isHashPassword)
                {
                    // Fallback mask with one asterisk per password character. It is kept if
                    // hashing throws before the next assignment.
                    maskedPassword = new string('*', password.Length);
                    try
                    {
                        System.Security.Cryptography.MD5 md5hash = System.Security.Cryptography.MD5.Create();
                        byte[] data;
                        data = System.Text.Encoding.Default.GetBytes(password);
                        // The mask length comes from the MD5 digest, which is always 16 bytes. A
                        // hashed password therefore shows as 16 asterisks whatever its real
                        // length: an 8-character password still yields 16. The branch below, by
                        // contrast, shows the real length.
                        byte[] result = md5hash.ComputeHash(data);
                        maskedPassword = new string('*', result.Length);
                    }
                    finally
                    {
                        // The finally block builds the label even when hashing throws, using the
                        // fallback mask from above. The exception then moves on to the outer
                        // catch, which returns the label just built.
                        if(e)
                            _customOutput = StringLookup.StringTable.eXCZAxhVH(12122) + maskedPassword + StringLookup.StringTable.eXCZAxhVH(12138) + userName + StringLookup.StringTable.eXCZAxhVH(12172);
                        else
                            _customOutput = StringLookup.StringTable.eXCZAxhVH(12178) + maskedPassword + StringLookup.StringTable.eXCZAxhVH(12206) + userName + StringLookup.StringTable.eXCZAxhVH(12220);
                    }
                }
                else
                {
                    // Plain branch: the mask has as many asterisks as the password has characters,
                    // so a 6-character password becomes six asterisks.
                    if (e)
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(12226) + new string('*', password.Length) + StringLookup.StringTable.eXCZAxhVH(12242) + userName + StringLookup.StringTable.eXCZAxhVH(12276);
                    else
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(12282) + new string('*', password.Length) + StringLookup.StringTable.eXCZAxhVH(12310) + userName + StringLookup.StringTable.eXCZAxhVH(12324);
                }

                // The domain suffix is added only when the domain differs from one table entry and
                // e is false. When e is true the domain never appears.
                if (!domain.Equals(StringLookup.StringTable.eXCZAxhVH(12330)) && !e)
                    _customOutput += StringLookup.StringTable.eXCZAxhVH(12336) + domain + StringLookup.StringTable.eXCZAxhVH(12366);
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        /// <summary>
        /// Picks a prefix, trailing text and ImageIndex from the start of the upper-cased Group. It
        /// then uses one of four upper-cased Name entries to choose a layout that places three
        /// parameter values between fixed fragments. If the Group matches no prefix, the prefix and
        /// trailing text stay empty and ImageIndex is not changed. If the Name matches none of the
        /// four entries, the result is empty. Parameter values are joined as objects, so a null
        /// value adds nothing.
        /// </summary>
        private string BuildMessageLabel()
        {
            string _customOutput = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                // The prefix tests run in order and the first StartsWith match wins, so a Group
                // that starts with two of these prefixes gets the earlier branch. The same order
                // and the same ImageIndex values 12, 11, 18 and 60 recur in the schedule, search,
                // database and form builders.
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(12376)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(12394);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(12412);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(12426)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(12436);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(12444);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(12458)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(12472);
                    // In the third prefix case the trailing text depends on a boolean parameter. A
                    // missing parameter converts to false and leaves the trailing text empty.
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12496))))
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(12514);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(12576)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(12602);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                // The Name is upper-cased here, while BuildFormLabel and the search and database
                // builders lower-case it. Each builder's entries have to match its own casing.
                string commandName = _comm.Name.ToUpper();
                if (commandName == StringLookup.StringTable.eXCZAxhVH(12628))
                {
                    // Each of the four layouts is the prefix, three parameters placed between
                    // fixed fragments, and the trailing text. The layouts differ only in which
                    // table entries they use.
                    _customOutput = displayImage + StringLookup.StringTable.eXCZAxhVH(12740) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12770)) +
                              StringLookup.StringTable.eXCZAxhVH(12798) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12828)) +
                              StringLookup.StringTable.eXCZAxhVH(12856) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12874)) +
                              StringLookup.StringTable.eXCZAxhVH(12908) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(12660))
                {
                    _customOutput = displayImage + StringLookup.StringTable.eXCZAxhVH(12946) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(12966)) +
                              StringLookup.StringTable.eXCZAxhVH(12996) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13026)) +
                              StringLookup.StringTable.eXCZAxhVH(13052) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13070)) +
                              StringLookup.StringTable.eXCZAxhVH(13114) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(12688))
                {
                    _customOutput = displayImage + StringLookup.StringTable.eXCZAxhVH(13152) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13180)) +
                              StringLookup.StringTable.eXCZAxhVH(13206) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13236)) +
                              StringLookup.StringTable.eXCZAxhVH(13258) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13276)) +
                              StringLookup.StringTable.eXCZAxhVH(13320) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(12716))
                {
                    _customOutput = displayImage + StringLookup.StringTable.eXCZAxhVH(13358) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13378)) +
                              StringLookup.StringTable.eXCZAxhVH(13402) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13432)) +
                              StringLookup.StringTable.eXCZAxhVH(13456) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13474)) +
                              StringLookup.StringTable.eXCZAxhVH(13518) + extraMessage;
                }
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        /// <summary>
        /// Describes a stored-procedure call in up to four parts: a heading chosen by an integer
        /// parameter, a clause for the parameter direction and container, an optional
        /// parameter-name clause, and a package name. The package name is always appended unless an
        /// exception occurs. Values are read once into locals through Convert.ToString, so missing
        /// parameters become empty strings, and the catch returns whatever part was built.
        /// </summary>
        private string BuildStoredProcedureLabel()
        {
            string _customOutput = "";

            try
            {
                string _packName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13556)));
                string _spName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13574)));
                string _paraName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13584)));
                string _direction = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13594)));
                string _containerName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13606)));


                // Two different integer parameters are tested. A value of 0 in the first gives the
                // short heading with only the procedure name. Otherwise, a value of 1 in the
                // second gives a heading that also shows another parameter's value. If neither
                // holds, no heading is written and the text starts with the direction clause.
                // Convert.ToInt32 turns a missing value into 0.
                if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13618))) == 0)
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(13634) + _spName + StringLookup.StringTable.eXCZAxhVH(13664);
                else if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13674))) == 1)
                {
                    _customOutput =
                        StringLookup.StringTable.eXCZAxhVH(13690) +
                        _spName +
                        StringLookup.StringTable.eXCZAxhVH(13726) +
                        Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(13746))) +
                        StringLookup.StringTable.eXCZAxhVH(13772);
                }

                // Direction and container are trimmed and lower-cased before each comparison, so "
                // In " and "in" compare equal. Each of the nine pairs appends its own fixed text,
                // and the first pair that matches wins. When none matches, the else branch shows
                // the raw direction and container values, untrimmed and in their original case.
                if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13782)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13804)))
                    _customOutput += StringLookup.StringTable.eXCZAxhVH(13826);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13870)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13892)))
                    _customOutput += StringLookup.StringTable.eXCZAxhVH(13902);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13944)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(13966)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(13992);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14064)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14074)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(14096);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14152)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14162)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(14172);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14214)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14224)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(14250);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14310)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14336)))
                    _customOutput += StringLookup.StringTable.eXCZAxhVH(14358);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14430)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14456)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(14466);
                else if (_direction.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14526)) && _containerName.Trim().ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(14552)))
                    _customOutput +=  StringLookup.StringTable.eXCZAxhVH(14578);
                else
                    _customOutput =
                            _customOutput +
                            StringLookup.StringTable.eXCZAxhVH(14624) +
                            _direction +
                            StringLookup.StringTable.eXCZAxhVH(14644) +
                            _containerName +
                            StringLookup.StringTable.eXCZAxhVH(14656);
                // The parameter-name clause appears only when this integer parameter is 0, which
                // includes a missing value. The package name is then appended in every case.
                if (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(14662))) == 0)
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(14678) + _paraName + StringLookup.StringTable.eXCZAxhVH(14712);
                _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(14718) + _packName;
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        /// <summary>
        /// Builds a schedule description: a Group-based prefix, a layout chosen by a schedule-kind
        /// parameter, then an optional timing clause chosen by a mode of 1, 2 or 3, then a closing
        /// fragment and the trailing text. Unlike most builders, its catch returns the text built
        /// so far instead of an empty string.
        /// </summary>
        private string BuildScheduleLabel()
        {
            string _customOutput = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(14744)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(14760);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(14798);
                    // The extra text is added only when the integer parameter is nonzero. It then
                    // includes another parameter's ToString result, which throws if that parameter
                    // is missing and sends control to the catch with the label still empty.
                    extraMessage += (string.Concat(StringLookup.StringTable.eXCZAxhVH(14812) , _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(14818))) != null && Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(14830))) != 0) ? StringLookup.StringTable.eXCZAxhVH(14842) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(14872)).ToString() + StringLookup.StringTable.eXCZAxhVH(14884) : "";
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(14946)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(14954);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(14982);
                    extraMessage += (string.Concat(StringLookup.StringTable.eXCZAxhVH(14996) , _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15002))) != null && Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15014))) != 0) ? StringLookup.StringTable.eXCZAxhVH(15026) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15056)).ToString() + StringLookup.StringTable.eXCZAxhVH(15068) : "";
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(15130)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(15142);
                    if(Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15186))))
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(15204);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(15266)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(15290);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }
                // The schedule-kind value is read with ToString directly, so a missing value
                // throws here, before any label text exists. Two entries select their own layouts,
                // and every other value falls to the else layout. All three layouts place one more
                // parameter between fixed fragments.
                string scheduleKind = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15336)).ToString();
                if (scheduleKind == StringLookup.StringTable.eXCZAxhVH(15360))
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.eXCZAxhVH(15372) +
                                  _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15382)) +
                           StringLookup.StringTable.eXCZAxhVH(15402) + extraMessage;
                }
                else if (scheduleKind == StringLookup.StringTable.eXCZAxhVH(15366))
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.eXCZAxhVH(15444) +
                                  _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15454)) +
                           StringLookup.StringTable.eXCZAxhVH(15474) + extraMessage;
                }
                else
                {
                    _customOutput = displayImage +
                           StringLookup.StringTable.eXCZAxhVH(15514) +
                                  _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15524)) +
                           StringLookup.StringTable.eXCZAxhVH(15544) + extraMessage;
                }

                object parmRows;
                // The timing clause requires this parameter to be non-empty when converted to a
                // string. The mode parameter read in each condition then chooses the clause. A
                // mode other than 1, 2 or 3 adds no clause.
                parmRows = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15586));
                if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15600))) == 1))
                {
                    // Mode 1 lists counts for every, hour, minute and second. Each nonzero count
                    // is written with its number plus a singular word for 1 or a plural word
                    // otherwise. Example: every 2, hour 1, minute 0, second 30 gives the intro,
                    // "2" plus plural, a separator chosen because seconds follow, "1" plus
                    // singular, the seconds separator, then "30" plus plural. Minutes are skipped.
                    // If all four are zero, only the intro text is added.
                    int ByEvery = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15614)));
                    int ByHour = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15626)));
                    int ByMinute = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15640)));
                    int BySecond = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15658)));

                    _customOutput += StringLookup.StringTable.eXCZAxhVH(15676);
                    if (ByEvery > 0)
                    {
                        _customOutput += ByEvery.ToString();
                        if(ByEvery==1)
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15696);
                        else
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15708);
                    }
                    if (ByHour > 0)
                    {
                        if (ByEvery > 0)
                        {
                            // The separator before the hour part depends on whether a minute or
                            // second part will follow, so the last joining word can differ from
                            // the earlier ones.
                            if ((ByMinute > 0) || (BySecond > 0))
                                _customOutput += StringLookup.StringTable.eXCZAxhVH(15722);
                            else
                                _customOutput += StringLookup.StringTable.eXCZAxhVH(15730);
                        }
                        _customOutput += ByHour.ToString();
                        if (ByHour == 1)
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15744);
                        else
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15758);
                    }
                    if (ByMinute > 0)
                    {
                        // The minute part gets a separator only after an earlier part, and the
                        // separator depends on whether a second part follows.
                        if ((ByEvery > 0) || (ByHour > 0))
                        {
                            if (BySecond > 0)
                                _customOutput += StringLookup.StringTable.eXCZAxhVH(15774);
                            else
                                _customOutput += StringLookup.StringTable.eXCZAxhVH(15782);

                        }
                        _customOutput += ByMinute.ToString();
                        if (ByMinute == 1)
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15796);
                        else
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15814);
                    }
                    if (BySecond > 0)
                    {
                        // The seconds part is preceded by a separator whenever any earlier part
                        // was written.
                        if ((ByEvery > 0) || (ByHour > 0) || (ByMinute > 0))
                            _customOutput +=  StringLookup.StringTable.eXCZAxhVH(15834);
                        _customOutput += BySecond.ToString();
                        if (BySecond == 1)
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15848);
                        else
                            _customOutput += StringLookup.StringTable.eXCZAxhVH(15866);
                    }

                }
                else if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15886))) == 2))
                {
                    // Mode 2 shows a start time and an end time as raw strings, and mode 3 shows a
                    // single time. Both read the values through Convert.ToString, so missing
                    // values appear as empty text.
                    string startTime = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15900)));
                    string endTime = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15914)));
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(15928) + startTime + StringLookup.StringTable.eXCZAxhVH(15950) + endTime + StringLookup.StringTable.eXCZAxhVH(15964);
                }
                else if (!string.IsNullOrEmpty(Convert.ToString(parmRows)) && (Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15978))) == 3))
                {
                    string time = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(15992)));
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(16004) + time + StringLookup.StringTable.eXCZAxhVH(16024);
                }
                // Every label that gets this far ends with the closing fragment and the trailing
                // text from the Group prefix step.
                _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(16038) + extraMessage;
            }
            catch
            {
                return _customOutput;
            }
            return _customOutput;
        }

        /// <summary>
        /// Appends a position-based phrase to the builder passed in. It does anything only when
        /// StringLookup.StringTable.en4NfTveM(112) returns true, whereas BuildCommandLabel and
        /// GetKeyField go ahead when their checks return false.
        /// </summary>
        private void AppendPositionText(ref System.Text.StringBuilder stringReplacer, int position, string topLabel, string topParam, string tl, string topParamB)
        {
            if(StringLookup.StringTable.en4NfTveM(112))
            {
                // For positions 1 to 10, the first non-empty value among topLabel, topParam and tl
                // is used; if all three are empty, nothing is appended. Positions 3 to 8 and 10
                // also fill a second placeholder with topParamB. Positions 11 and 13 use only
                // topParamB. Any other value, including 0 and 12, appends nothing. The string
                // arguments are never null, because the caller builds them with Convert.ToString.
                switch (position)
                {
                    case 1:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16044), StringLookup.StringTable.eXCZAxhVH(16070), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16088), StringLookup.StringTable.eXCZAxhVH(16114), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16132), StringLookup.StringTable.eXCZAxhVH(16158), tl);
                        break;
                    case 2:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16176), StringLookup.StringTable.eXCZAxhVH(16202), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16228), StringLookup.StringTable.eXCZAxhVH(16254), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16280), StringLookup.StringTable.eXCZAxhVH(16306), tl);
                        break;
                    case 3:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16332), StringLookup.StringTable.eXCZAxhVH(16366), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16380), StringLookup.StringTable.eXCZAxhVH(16414), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16428), StringLookup.StringTable.eXCZAxhVH(16462), tl, topParamB);
                        break;
                    case 4:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16476), StringLookup.StringTable.eXCZAxhVH(16510), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16530), StringLookup.StringTable.eXCZAxhVH(16564), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16584), StringLookup.StringTable.eXCZAxhVH(16618), tl, topParamB);
                        break;
                    case 5:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16638), StringLookup.StringTable.eXCZAxhVH(16672), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16694), StringLookup.StringTable.eXCZAxhVH(16728), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16750), StringLookup.StringTable.eXCZAxhVH(16784), tl, topParamB);
                        break;
                    case 6:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16806), StringLookup.StringTable.eXCZAxhVH(16840), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16856), StringLookup.StringTable.eXCZAxhVH(16890), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16906), StringLookup.StringTable.eXCZAxhVH(16940), tl, topParamB);
                        break;
                    case 7:
						if (!topLabel.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(16956), StringLookup.StringTable.eXCZAxhVH(16992), topLabel, topParamB);
						else if (!topParam.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17014), StringLookup.StringTable.eXCZAxhVH(17050), topParam, topParamB);
						else if (!tl.Equals(string.Empty))
							stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17072), StringLookup.StringTable.eXCZAxhVH(17108), tl, topParamB);
                        break;
                    case 8:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17130), StringLookup.StringTable.eXCZAxhVH(17164), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17184), StringLookup.StringTable.eXCZAxhVH(17218), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17238), StringLookup.StringTable.eXCZAxhVH(17272), tl, topParamB);
                        break;
                    case 9:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17292), StringLookup.StringTable.eXCZAxhVH(17318), topLabel);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17338), StringLookup.StringTable.eXCZAxhVH(17364), topParam);
	                    else if (!tl.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17384), StringLookup.StringTable.eXCZAxhVH(17410), tl);
                        break;
                    case 10:
	                    if (!topLabel.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17430), StringLookup.StringTable.eXCZAxhVH(17466), topLabel, topParamB);
	                    else if (!topParam.Equals(string.Empty))
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17480), StringLookup.StringTable.eXCZAxhVH(17516), topParam, topParamB);
	                    else if (!tl.Equals(string.Empty))
	                            stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17530), StringLookup.StringTable.eXCZAxhVH(17566), tl, topParamB);
                        break;
                    case 11:
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17580), StringLookup.StringTable.eXCZAxhVH(17602), topParamB);
                        break;
                    case 13:
	                        // Position 13 adds EnvironmentVariables.exp8Cn9Rp to the end of its
	                        // format argument before formatting.
	                        stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(17622), StringLookup.StringTable.eXCZAxhVH(17644) + EnvironmentVariables.exp8Cn9Rp, topParamB);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a search description. It joins a Group-based prefix that includes
        /// EnvironmentVariables.exp8Cn9Rp, a fragment chosen by the lower-cased Name, a position
        /// phrase from AppendPositionText, a final formatted phrase and the trailing text. Any
        /// exception returns an empty string and discards the partial text.
        /// </summary>
        private string BuildSearchLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(17670)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(17686) + EnvironmentVariables.exp8Cn9Rp;
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(17714);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(17728)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(17736) + EnvironmentVariables.exp8Cn9Rp;
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(17754);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(17768)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(17780) + EnvironmentVariables.exp8Cn9Rp;
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(17814))))
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(17832);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(17894)))
                {
                    // Only the fourth prefix case adds a space after
                    // EnvironmentVariables.exp8Cn9Rp.
                    displayImage = StringLookup.StringTable.eXCZAxhVH(17920) + EnvironmentVariables.exp8Cn9Rp + ' ';
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                // The lower-cased Name is compared with one entry. Every other name, including the
                // second name routed here, gets the other fragment.
                if (_comm.Name.ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(17956)))
                    displayImage += StringLookup.StringTable.eXCZAxhVH(17992);
                else
                    displayImage += StringLookup.StringTable.eXCZAxhVH(18012);

                System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();
                // The position code is converted to an int, giving 0 for a missing value, so
                // AppendPositionText then appends nothing. All the text parameters come through
                // Convert.ToString and so are never null.
                int ci = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18048)));
                string tt = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18076)));
                string tr = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18094)));
                string topLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18116)));
                string topParam = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18142)));
                string tl = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18164)));
                string topParamB = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18198)));

                // The builder is passed by ref, but AppendPositionText only appends to it, so the
                // same instance keeps collecting the label.
                AppendPositionText(ref stringReplacer, ci, topLabel, topParam, tl, topParamB);

                
                // tr is used when it has any characters; otherwise tt is used, even if it is also
                // empty. For example, tr "" and tt "Save" puts "Save" in the final phrase.
                string labeller = tr.Length > 0 ? tr : tt;
                stringReplacer.AppendFormat(StringLookup.StringTable.eXCZAxhVH(18226), labeller);


                disResult = displayImage + stringReplacer.ToString() + extraMessage;

                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Produces output only when the type parameter converts to 2. Any other value, including a
        /// missing one, returns an empty string. With type 2, a second parameter must equal one of
        /// two entries to choose the prefix and trailing text; otherwise the method returns empty
        /// at once.
        /// </summary>
        private string BuildMaskedTextLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                int sbType = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18276)));
                if (sbType == 2)
                {
                    if (Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18304))) == StringLookup.StringTable.eXCZAxhVH(18320))
                    {
                        displayImage = StringLookup.StringTable.eXCZAxhVH(18326);
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(18348);
                    }
                    else if (Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18356))) == StringLookup.StringTable.eXCZAxhVH(18372))
                    {
                        displayImage = StringLookup.StringTable.eXCZAxhVH(18380);
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(18408);
                    }
                    else
                        return disResult;

                    System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();

                    string tb = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18420)));
                    string rightLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18438)));
                    string bottomLabel = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18460)));
                    string firstName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18486)));
                    string middleName = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18508)));
                    string title = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18542)));
                    // The right-side label is used when it has text; when it is empty, the tb
                    // value is used.
                    string bottomText = rightLabel.Length > 0 ? rightLabel : tb;


                    // The title is never shown as text: PadLeft on an empty string gives one
                    // asterisk per title character, so a 5-character title becomes "*****".
                    disResult = displayImage +
                                 StringLookup.StringTable.eXCZAxhVH(18568) +
                                 string.Empty.PadLeft(title.Length, '*') +
                                 StringLookup.StringTable.eXCZAxhVH(18574) + extraMessage +
                                 StringLookup.StringTable.eXCZAxhVH(18582) +
                                 bottomLabel +
                                 StringLookup.StringTable.eXCZAxhVH(18588) +
                                 bottomText +
                                 StringLookup.StringTable.eXCZAxhVH(18626);
                }
                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same Group-prefix scheme as the other builders, with
        /// EnvironmentVariables.exp8Cn9Rp lower-cased and followed by a space in every prefix. It
        /// then adds one of four fragments chosen by the lower-cased Name; a Name that matches none
        /// adds no fragment. The label ends with two parameter values and the trailing text.
        /// </summary>
        private string BuildDatabaseLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(18632)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(18648) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(18684);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(18698)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(18706) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(18732);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(18746)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(18758) + EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(18800))))
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(18818);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(18880)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(18906) +EnvironmentVariables.exp8Cn9Rp.ToLower() + ' ';
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                if (_comm.Name.ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(18950)))
                    displayImage += StringLookup.StringTable.eXCZAxhVH(18992);

                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(19014)))
                    displayImage += StringLookup.StringTable.eXCZAxhVH(19068);

                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(19106)))
                    displayImage += StringLookup.StringTable.eXCZAxhVH(19148);
                else if (_comm.Name.ToLower().Equals(StringLookup.StringTable.eXCZAxhVH(19176)))
                    displayImage += StringLookup.StringTable.eXCZAxhVH(19222);

                System.Text.StringBuilder stringReplacer = new System.Text.StringBuilder();
                // These two parameters are read with ToString directly, so a missing value throws
                // and the catch returns an empty string for the whole label.
                string tb = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19258)).ToString();
                string leftLabel = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19284)).ToString();
                disResult = displayImage + tb + StringLookup.StringTable.eXCZAxhVH(19310) + leftLabel + StringLookup.StringTable.eXCZAxhVH(19350) + extraMessage;
                return disResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds one of three layouts chosen by the upper-cased commandName. Each starts with a
        /// heading and a color fragment from the table. The first layout shows two trimmed
        /// parameters, and the other two show one each. A name other than these three gives an
        /// empty string.
        /// </summary>
        private string BuildStringLabel(string commandName)
        {
            try
            {
                string _customOutput = "";
                string Heading = StringLookup.StringTable.eXCZAxhVH(19356);
                string Color = StringLookup.StringTable.eXCZAxhVH(19380);

                // The comparison uses the argument rather than _comm.Name; BuildCommandLabel
                // passes command.Name, so both refer to the same command.
                string operation = commandName.ToUpper();
                if (operation == StringLookup.StringTable.eXCZAxhVH(19402))
                {
                    Heading += StringLookup.StringTable.eXCZAxhVH(19482);
                    _customOutput = Heading + StringLookup.StringTable.eXCZAxhVH(19528) + Color +
                                      StringLookup.StringTable.eXCZAxhVH(19534) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19564))).Trim() +
                                      StringLookup.StringTable.eXCZAxhVH(19574) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19604))).Trim() +
                                      StringLookup.StringTable.eXCZAxhVH(19622);
                }
                else if (operation == StringLookup.StringTable.eXCZAxhVH(19436))
                {
                    Heading += StringLookup.StringTable.eXCZAxhVH(19628);
                    _customOutput = Heading + StringLookup.StringTable.eXCZAxhVH(19658) + Color +
                                      StringLookup.StringTable.eXCZAxhVH(19664) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19694))).Trim() +
                                      StringLookup.StringTable.eXCZAxhVH(19704);
                }
                else if (operation == StringLookup.StringTable.eXCZAxhVH(19458))
                {
                    Heading += StringLookup.StringTable.eXCZAxhVH(19710);
                    _customOutput = Heading + StringLookup.StringTable.eXCZAxhVH(19750) + Color +
                                      StringLookup.StringTable.eXCZAxhVH(19756) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19786))).Trim() +
                                      StringLookup.StringTable.eXCZAxhVH(19796);
                }
                return _customOutput;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Joins a label entry, the trimmed link and sp parameters, a fixed sqlParam entry and two
        /// chosen parts. withinTan is a table entry when a boolean parameter is true and empty
        /// otherwise. equ takes one of two entries, depending on whether a trimmed parameter equals
        /// a third entry. Any exception gives an empty string.
        /// </summary>
        private string BuildLinkLabel()
        {
            try
            {
                string _customOutput = "";
                string label = StringLookup.StringTable.eXCZAxhVH(19802);
                string link = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19830))).Trim();
                string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19842))).Trim();
                string sqlParam = StringLookup.StringTable.eXCZAxhVH(19854);
                string withinTan = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19866))) ? StringLookup.StringTable.eXCZAxhVH(19876) : "";
                string equ = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(19886))).Trim().Equals(StringLookup.StringTable.eXCZAxhVH(19916)) ? StringLookup.StringTable.eXCZAxhVH(19934) : StringLookup.StringTable.eXCZAxhVH(19922);
                string disp = link + StringLookup.StringTable.eXCZAxhVH(19958) + sp + StringLookup.StringTable.eXCZAxhVH(19988) + withinTan +
                              StringLookup.StringTable.eXCZAxhVH(19996) + sqlParam + StringLookup.StringTable.eXCZAxhVH(20026) + equ + StringLookup.StringTable.eXCZAxhVH(20066);
                _customOutput = label + StringLookup.StringTable.eXCZAxhVH(20072) + disp;

                return _customOutput;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Describes a run target from one trimmed parameter. Convert.ToString makes a missing
        /// parameter an empty string, and an empty value gives an empty label. Otherwise, nested
        /// substring and ending tests choose one of six layouts. Two of those layouts split the
        /// value at its last "/" into a file part and an argument part, shown separately.
        /// </summary>
        private string BuildRunLabel()
        {
            try
            {
                string _customOutput_1 = "";
                string _customOutput = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(20124))).Trim();
                
                if (!_customOutput.Equals(""))
                {
                    // The outer test checks for one substring. Inside it, a second substring and
                    // then the absence of a third choose among three layouts. Without the first
                    // substring, the value's ending and then another substring decide.
                    if (_customOutput.Contains(StringLookup.StringTable.eXCZAxhVH(20138)))
                    {
                        if (_customOutput.Contains(StringLookup.StringTable.eXCZAxhVH(20144)))
                        {
                            if (!_customOutput.Contains(StringLookup.StringTable.eXCZAxhVH(20150)))
                            {
                                _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20156) + _customOutput + StringLookup.StringTable.eXCZAxhVH(20220);
                            }
                            else
                            {
                                // k is the index of the last "/", so the file part is the first k
                                // characters (Length minus (Length minus k) equals k) and the
                                // arguments are everything after the slash. For "run.exe /q", k is
                                // 8, file is "run.exe " with its trailing space, and arguments is
                                // "q". If there is no "/", k is -1, Substring throws, and the
                                // catch returns an empty string.
                                int k = _customOutput.LastIndexOf('/');
                                string file = _customOutput.Substring(0,
                                    _customOutput.Length - (_customOutput.Length - k));
                                string arguments = _customOutput.Substring(k + 1,
                                    _customOutput.Length - (k + 1));
                                _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20226) + file +
                                                  StringLookup.StringTable.eXCZAxhVH(20320) +
                                                  arguments + StringLookup.StringTable.eXCZAxhVH(20358);
                            }
                        }
                        else
                        {
                            _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20364) + _customOutput + StringLookup.StringTable.eXCZAxhVH(20428);
                        }
                    }
                    else
                    {
                        if (_customOutput.EndsWith(StringLookup.StringTable.eXCZAxhVH(20434)))
                        {
                            if (_customOutput.Contains(StringLookup.StringTable.eXCZAxhVH(20440)))
                            {
                                // Same split as above: the text before the last "/" becomes the
                                // file part and the text after it becomes the arguments. A missing
                                // slash empties the label in the same way.
                                int k = _customOutput.LastIndexOf('/');
                                string file = _customOutput.Substring(0,
                                    _customOutput.Length - (_customOutput.Length - k));
                                string arguments = _customOutput.Substring(k + 1,
                                    _customOutput.Length - (k + 1));
                                _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20446) + file +
                                                  StringLookup.StringTable.eXCZAxhVH(20540) +
                                                  arguments + StringLookup.StringTable.eXCZAxhVH(20578);
                            }
                            else
                            {
                                _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20584) + _customOutput +
                                                  StringLookup.StringTable.eXCZAxhVH(20648);
                            }
                        }
                        else
                        {
                            _customOutput_1 = StringLookup.StringTable.eXCZAxhVH(20654) + _customOutput + StringLookup.StringTable.eXCZAxhVH(20718);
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

        /// <summary>
        /// Reads a trimmed name and value; if both are empty, the result is empty. When the name,
        /// or failing that the value, contains a specific entry, the text before the first "*",
        /// minus its last character, becomes a file part shown alongside the whole original string.
        /// Otherwise the name is shown if it has text, and the value if not.
        /// </summary>
        private string BuildTaskParameterLabel()
        {
            try
            {
                string _customOutput = "";
                string parmname = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(20724))).Trim();
                string parvalue = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(20738))).Trim();
                if (!parmname.Equals("") || !parvalue.Equals(""))
                {
                    if (parmname.Contains(StringLookup.StringTable.eXCZAxhVH(20748)))
                    {
                        String[] arguments;
                        // Split('*') always returns at least one element, so arguments[0] exists.
                        // For "abc *x", arguments[0] is "abc ", and dropping its last character
                        // gives "abc". When the string starts with "*", arguments[0] is empty and
                        // file stays empty.
                        arguments = parmname.Split('*');
                        string file = "";
                        if (arguments[0].Length > 0)
                            file = arguments[0].Substring(0, arguments[0].Length - 1);
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(20754) + file +
                                           StringLookup.StringTable.eXCZAxhVH(20828) +
                                           parmname + StringLookup.StringTable.eXCZAxhVH(20866);
                    }
                    else if (parvalue.Contains(StringLookup.StringTable.eXCZAxhVH(20872)))
                    {
                        String[] arguments;
                        arguments = parvalue.Split('*');
                        string file = "";
                        if (arguments[0].Length > 0)
                            file = arguments[0].Substring(0, arguments[0].Length - 1);
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(20878) + file +
                                          StringLookup.StringTable.eXCZAxhVH(20952) +
                                          parvalue + StringLookup.StringTable.eXCZAxhVH(20990);
                    }
                    else
                    {
                        if (!parmname.Equals(""))
                            _customOutput = StringLookup.StringTable.eXCZAxhVH(20996) + parmname +
                                              StringLookup.StringTable.eXCZAxhVH(21040);
                        else if (!parvalue.Equals(""))
                            _customOutput = StringLookup.StringTable.eXCZAxhVH(21046) + parvalue +
                                              StringLookup.StringTable.eXCZAxhVH(21090);
                    }
                }
                return _customOutput;

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Shows the value name and the value, and includes the trimmed path only when it is
        /// non-empty; the two layouts use different fixed fragments. The value and valname are not
        /// trimmed, so any spaces around them appear in the label.
        /// </summary>
        private string BuildRegistryLabel()
        {
            try
            {
                string disp = "";
                string path = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(21096))).Trim();
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(21108)));
                string valname = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(21126)));

                if (string.IsNullOrEmpty(path))
                {
                    disp = StringLookup.StringTable.eXCZAxhVH(21140) + valname + StringLookup.StringTable.eXCZAxhVH(21218) + value;
                }
                else
                {
                    disp = StringLookup.StringTable.eXCZAxhVH(21246) + path + StringLookup.StringTable.eXCZAxhVH(21298) + valname + StringLookup.StringTable.eXCZAxhVH(21364) + value;
                }
                return disp;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a key string to another table entry through a dictionary of 47 pairs that is
        /// rebuilt on every call. It returns an empty string when en4NfTveM(116) returns true or
        /// when the key is not present. Lookup is case-sensitive because the dictionary uses the
        /// default string comparer. Dictionary.Add throws ArgumentException on a duplicate key;
        /// both callers catch it and return an empty label.
        /// </summary>
        private string GetKeyField(string pkkField)
        {
            string result = "";

            if(!StringLookup.StringTable.en4NfTveM(116))
            {
                Dictionary<string, string> typeDic = new Dictionary<string, string>();

                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21392), StringLookup.StringTable.eXCZAxhVH(21398));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21418), StringLookup.StringTable.eXCZAxhVH(21424));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21454), StringLookup.StringTable.eXCZAxhVH(21460));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21486), StringLookup.StringTable.eXCZAxhVH(21492));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21514), StringLookup.StringTable.eXCZAxhVH(21520));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21540), StringLookup.StringTable.eXCZAxhVH(21546));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21570), StringLookup.StringTable.eXCZAxhVH(21576));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21600), StringLookup.StringTable.eXCZAxhVH(21606));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21626), StringLookup.StringTable.eXCZAxhVH(21632));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21654), StringLookup.StringTable.eXCZAxhVH(21660));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21682), StringLookup.StringTable.eXCZAxhVH(21690));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21722), StringLookup.StringTable.eXCZAxhVH(21730));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21750), StringLookup.StringTable.eXCZAxhVH(21758));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21782), StringLookup.StringTable.eXCZAxhVH(21790));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21810), StringLookup.StringTable.eXCZAxhVH(21818));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21848), StringLookup.StringTable.eXCZAxhVH(21856));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21874), StringLookup.StringTable.eXCZAxhVH(21882));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21900), StringLookup.StringTable.eXCZAxhVH(21908));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21926), StringLookup.StringTable.eXCZAxhVH(21934));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21956), StringLookup.StringTable.eXCZAxhVH(21964));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(21990), StringLookup.StringTable.eXCZAxhVH(21998));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22022), StringLookup.StringTable.eXCZAxhVH(22030));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22062), StringLookup.StringTable.eXCZAxhVH(22070));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22086), StringLookup.StringTable.eXCZAxhVH(22094));
                typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22112), StringLookup.StringTable.eXCZAxhVH(22120));
            

	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22138), StringLookup.StringTable.eXCZAxhVH(22146));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22164), StringLookup.StringTable.eXCZAxhVH(22172));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22190), StringLookup.StringTable.eXCZAxhVH(22198));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22216), StringLookup.StringTable.eXCZAxhVH(22224));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22242), StringLookup.StringTable.eXCZAxhVH(22250));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22268), StringLookup.StringTable.eXCZAxhVH(22276));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22294), StringLookup.StringTable.eXCZAxhVH(22302));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22320), StringLookup.StringTable.eXCZAxhVH(22328));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22348), StringLookup.StringTable.eXCZAxhVH(22356));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22376), StringLookup.StringTable.eXCZAxhVH(22384));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22404), StringLookup.StringTable.eXCZAxhVH(22412));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22432), StringLookup.StringTable.eXCZAxhVH(22440));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22460), StringLookup.StringTable.eXCZAxhVH(22468));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22488), StringLookup.StringTable.eXCZAxhVH(22496));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22516), StringLookup.StringTable.eXCZAxhVH(22524));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22544), StringLookup.StringTable.eXCZAxhVH(22552));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22572), StringLookup.StringTable.eXCZAxhVH(22580));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22600), StringLookup.StringTable.eXCZAxhVH(22608));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22628), StringLookup.StringTable.eXCZAxhVH(22636));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22656), StringLookup.StringTable.eXCZAxhVH(22664));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22684), StringLookup.StringTable.eXCZAxhVH(22692));
	        typeDic.Add(StringLookup.StringTable.eXCZAxhVH(22712), StringLookup.StringTable.eXCZAxhVH(22720));

                // Checking ContainsKey before using the indexer avoids KeyNotFoundException for
                // unknown keys and leaves the result empty.
                if (typeDic.ContainsKey(pkkField))
                    result = typeDic[pkkField];
            }

            return result;
        }

        /// <summary>
        /// Shows a value and a display parameter. When the enc flag is true, the value is replaced
        /// by the same number of asterisks, so "secret" becomes "******". When encrSP is true, the
        /// sp parameter is mapped through GetKeyField, and the mapped text is placed between the
        /// value and the display text. An unknown sp gives an empty mapped part, but the layout
        /// stays the same.
        /// </summary>
        private string BuildFolderLabel()
        {
            try
            {
                string _customOutput = "";
                string disp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(22740)));
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(22758)));
                string pkTable = "";
                // Convert.ToBoolean makes a missing flag false and Convert.ToString makes a
                // missing text empty, so by default the value is shown unmasked in the plain
                // layout.
                bool enc = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(22770))); 
                bool encrSP = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(22788)));
                

                if (enc) value = new string('*', value.Length);

                if (encrSP)
                {
                    string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(22810)));
                    pkTable = GetKeyField(sp);
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(22828) + value +
                               StringLookup.StringTable.eXCZAxhVH(22894) + pkTable + StringLookup.StringTable.eXCZAxhVH(22928) + disp +
                               StringLookup.StringTable.eXCZAxhVH(22984);
                }
                else
                {
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(22990) + value +
                               StringLookup.StringTable.eXCZAxhVH(23056) + disp +
                               StringLookup.StringTable.eXCZAxhVH(23112);
                }
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a columns description: a heading with one parameter, an optional list of column
        /// names, an optional clause driven by a boolean flag, an optional clause for a non-empty
        /// parameter, and a final parameter. The two boolean parameters are unboxed with (bool), so
        /// if either is missing the method throws and the label becomes empty.
        /// </summary>
        private string BuildColumnsLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                System.Array cols = null;
                string columDetails = string.Empty;

                // The heading entry comes first, then a parameter between two fragments. The
                // parameter is joined as an object, so a null adds nothing.
                _customOutput = StringLookup.StringTable.eXCZAxhVH(23118);
                _customOutput = _customOutput + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23168)) + StringLookup.StringTable.eXCZAxhVH(23180);

                // Casting null to System.Array gives null, which skips the list below. A value
                // that is not an array throws InvalidCastException and empties the label.
                cols = (System.Array) _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23190));
                if (cols != null)
                {
                    // The array is read as two-dimensional: GetLength(0) is the row count, and
                    // GetValue(i, 0) takes the first column of each row, joined with a separator
                    // entry. Rows "Id", "Name", "Date" give Id, sep, Name, sep, Date. A
                    // one-dimensional array makes GetValue(i, 0) throw ArgumentException and
                    // empties the label. An array with no rows adds no list clause.
                    for (int i = 0; i < cols.GetLength(0); i++)
                    {
                        if (columDetails.Length == 0)
                            columDetails = cols.GetValue(i, 0).ToString();
                        else
                            columDetails = columDetails + StringLookup.StringTable.eXCZAxhVH(23212) +
                                           cols.GetValue(i, 0).ToString();
                    }
                    if (columDetails.Length > 0)
                        _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(23220) + columDetails + StringLookup.StringTable.eXCZAxhVH(23252);
                }
                // When this flag is true, another parameter is shown in a clause, and a second
                // flag adds one more fragment before the clause is closed. The second flag is read
                // only when the first is true.
                if ((bool) _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23262)))
                {
                    columDetails = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23286)));
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(23296) + columDetails + StringLookup.StringTable.eXCZAxhVH(23352);
                    if ((bool) _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23358)))
                        _customOutput += StringLookup.StringTable.eXCZAxhVH(23374);
                    _customOutput += StringLookup.StringTable.eXCZAxhVH(23426);
                }
                // Calling ToString on the parameter means a missing value throws instead of being
                // treated as empty, which makes the label empty.
                if (!_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23434)).ToString().Equals(string.Empty))
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(23452) +
                                    _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23472)) +
                                    StringLookup.StringTable.eXCZAxhVH(23490);
                _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(23514) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23540)).ToString() +
                                StringLookup.StringTable.eXCZAxhVH(23558);
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs three separate checks in sequence, and each can overwrite the result, so when
        /// several match, the last one decides. Parameters are read through the Parameters indexer
        /// and .Value, so a null Value throws and the method returns an empty string. The first and
        /// third checks look for a substring in an upper-cased parameter and then compare a mode
        /// parameter with three entries.
        /// </summary>
        private string BuildFileLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string mode = string.Empty;

                if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(23564)].Value.ToString().ToUpper()
                    .Contains(StringLookup.StringTable.eXCZAxhVH(23590)))
                {
                    if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(23602)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(23618)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(23626) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23692)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(23718) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23766))+
                                        StringLookup.StringTable.eXCZAxhVH(23788);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(23794)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(23810)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(23818) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23902)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(23928) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(23976)) +
                                        StringLookup.StringTable.eXCZAxhVH(23998);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24004)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(24020)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(24028) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24110)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(24136)+ _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24184))+
                                        StringLookup.StringTable.eXCZAxhVH(24206);
                    }
                }
                // The second check needs an exact mode value and an empty parameter. ToString on
                // that parameter throws when it is missing.
                if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24212)].Value.ToString().Equals(StringLookup.StringTable.eXCZAxhVH(24228))
                    && _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24234)).ToString().Equals(string.Empty))
                {
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(24248) +
                                    _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24284)).ToString() +
                                    StringLookup.StringTable.eXCZAxhVH(24296)+_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24328))+
                                    StringLookup.StringTable.eXCZAxhVH(24354);
                }
                if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24360)].Value.ToString().ToUpper()
                    .Contains(StringLookup.StringTable.eXCZAxhVH(24386)))
                {
                    if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24408)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(24424)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(24432) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24526)) +
                                        StringLookup.StringTable.eXCZAxhVH(24552) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24600)) +
                                        StringLookup.StringTable.eXCZAxhVH(24622);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24628)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(24644)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(24652) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24748)) +
                                        StringLookup.StringTable.eXCZAxhVH(24774) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24822)) +
                                        StringLookup.StringTable.eXCZAxhVH(24844);
                    }
                    else if (_comm.Parameters[StringLookup.StringTable.eXCZAxhVH(24850)].Value.ToString()
                        .Equals(StringLookup.StringTable.eXCZAxhVH(24866)))
                    {
                        _customOutput = StringLookup.StringTable.eXCZAxhVH(24872) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(24972)) +
                                        StringLookup.StringTable.eXCZAxhVH(24998)+ _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25018)).ToString().Trim()+
                                        StringLookup.StringTable.eXCZAxhVH(25038);
                    }
                }
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Starts with a heading and one parameter. When a boolean flag is true, it adds a bound
        /// clause based on which of two parameters are non-empty. Both give a clause with both
        /// values, only one of them gives that value's own clause, and neither adds nothing. A
        /// final parameter is always appended. Any exception, including a missing flag or bound,
        /// gives an empty string.
        /// </summary>
        private string BuildRangeLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string mode = string.Empty;

                _customOutput = StringLookup.StringTable.eXCZAxhVH(25044);
                // The heading parameter is joined as an object, so a null adds nothing; the
                // ToString calls below throw on null instead.
                _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(25132) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25138)) +
                                StringLookup.StringTable.eXCZAxhVH(25164);

                // Unboxing with (bool) throws when the flag is missing, which empties the whole
                // label.
                if ((bool) _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25170)))
                {
                    if (!string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25210)).ToString()) &&
                        !string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25226)).ToString()))
                    {
                        _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(25240) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25264)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(25280) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25298)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(25312);
                    }
                    else if (!string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25318)).ToString()) &&
                             string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25334)).ToString()))
                        _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(25348) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25368)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(25384);
                    else if (string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25390)).ToString()) &&
                             !string.IsNullOrEmpty(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25406)).ToString()))
                        _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(25420) +
                                        _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25442)).ToString() +
                                        StringLookup.StringTable.eXCZAxhVH(25456);
                }
                // ToString on the final parameter throws if it is missing, so a range label cannot
                // be built without that parameter.
                _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(25462) +
                                _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25496)).ToString();
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same Group-prefix scheme and ImageIndex values as BuildMessageLabel, but
        /// compares the lower-cased Name to choose one of four layouts: two show one parameter and
        /// two show two. An unmatched Name returns an empty string, even though ImageIndex may
        /// already have been changed by the prefix step.
        /// </summary>
        private string BuildFormLabel()
        {
            string disResult = "";
            string displayImage = "";
            string extraMessage = "";

            try
            {
                if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(25532)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(25550);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(25568);
                    _comm.ImageIndex = 12;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(25582)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(25592);
                    extraMessage = StringLookup.StringTable.eXCZAxhVH(25600);
                    _comm.ImageIndex = 11;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(25614)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(25628);
                    if (Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25652))))
                        extraMessage = StringLookup.StringTable.eXCZAxhVH(25670);
                    else
                        extraMessage = "";
                    _comm.ImageIndex = 18;
                }
                else if (_comm.Group.ToUpper().StartsWith(StringLookup.StringTable.eXCZAxhVH(25732)))
                {
                    displayImage = StringLookup.StringTable.eXCZAxhVH(25758);
                    extraMessage = "";
                    _comm.ImageIndex = 60;
                }

                string commandName = _comm.Name.ToLower();
                if (commandName == StringLookup.StringTable.eXCZAxhVH(25784))
                {
                    disResult = displayImage + StringLookup.StringTable.eXCZAxhVH(25908) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(25956)) +
                                 StringLookup.StringTable.eXCZAxhVH(25966) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(25812))
                {
                    disResult = displayImage + StringLookup.StringTable.eXCZAxhVH(25972) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26036)) +
                                 StringLookup.StringTable.eXCZAxhVH(26046) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(25846))
                {
                    disResult = displayImage + StringLookup.StringTable.eXCZAxhVH(26052) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26104)) +
                                 StringLookup.StringTable.eXCZAxhVH(26118) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26148)) +
                                 StringLookup.StringTable.eXCZAxhVH(26158) + extraMessage;
                }
                else if (commandName == StringLookup.StringTable.eXCZAxhVH(25874))
                {
                    disResult = displayImage + StringLookup.StringTable.eXCZAxhVH(26164) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26232)) +
                                 StringLookup.StringTable.eXCZAxhVH(26246) + _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26276)) +
                                 StringLookup.StringTable.eXCZAxhVH(26286) + extraMessage;
                }
                return disResult;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Public, but it reads only _comm, so it describes the command stored by the most recent
        /// BuildCommandLabel call. Shows a qualifier, a table name, the value (masked when enc is
        /// true) and the display parameter; in the encrSP case it also adds a key field from
        /// GetKeyField.
        /// </summary>
        public string BuildQueryText()
        {
            try
            {
                string _customOutput = "";
                // All values are read through Convert, so missing ones become empty strings, 0 or
                // false instead of throwing.
                string disp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26292)));
                string value = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26310)));
                int type = Convert.ToInt32(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26322)));
                string withinQt = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26344))); 
                string withinTan = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26368))); 
                string pkk = "";
                string table = "";
                string keyField = "";
                bool enc = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26390))); 
                bool encrSP = Convert.ToBoolean(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26408)));

                // Masking keeps only the length: a 4-character value becomes "****".
                if (enc) value = new string('*', value.Length);

	            // A type of 0, which includes a missing value, pairs the first qualifier entry
	            // with withinQt. Any other number pairs the second qualifier with withinTan. The
	            // two layouts below differ only in whether the GetKeyField result is inserted
	            // before disp.
	            if (type == 0)
	            {
		            pkk = StringLookup.StringTable.eXCZAxhVH(26430);
		            table = withinQt;
	            }
	            else
	            {
		            pkk = StringLookup.StringTable.eXCZAxhVH(26450);
		            table = withinTan;
	            }
	            if (encrSP)
                {
                    string sp = Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26468)));
                    keyField = GetKeyField(sp);
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(26486) + pkk +
                               StringLookup.StringTable.eXCZAxhVH(26550) + table +
                               StringLookup.StringTable.eXCZAxhVH(26558) + value +
                               StringLookup.StringTable.eXCZAxhVH(26580) + keyField +
                               StringLookup.StringTable.eXCZAxhVH(26614)  + disp +
                               StringLookup.StringTable.eXCZAxhVH(26670);

                }
                else
                {
                    _customOutput = StringLookup.StringTable.eXCZAxhVH(26676) + pkk +
                               StringLookup.StringTable.eXCZAxhVH(26740) + table +
                               StringLookup.StringTable.eXCZAxhVH(26748) + value +
                               StringLookup.StringTable.eXCZAxhVH(26770) + disp +
                               StringLookup.StringTable.eXCZAxhVH(26826);
                }
                return _customOutput;

            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a file-location description. The Group is compared with Equals instead of
        /// StartsWith, so only four exact upper-cased groups get a leading fragment, and any other
        /// group gets none. The position parameter chooses one of three fragments for 1, 2 or 3;
        /// null or any other number leaves it empty. Any exception gives an empty string.
        /// </summary>
        private string BuildFileLocationLabel()
        {
            try
            {
                string _customOutput = string.Empty;
                string displaychar = string.Empty;
                string qChar = string.Empty;
                // These values are kept as objects so that position can be tested for null, and so
                // that Convert.ToString can turn a missing directory or file into an empty string.
                object directory = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26832));
                object file = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26850));
                object position = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(26868));

                if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(26884)))
                    displaychar = StringLookup.StringTable.eXCZAxhVH(26908);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(26934)))
                    displaychar = StringLookup.StringTable.eXCZAxhVH(26942);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(26950)))
                    displaychar = StringLookup.StringTable.eXCZAxhVH(26966);
                else if (_comm.Group.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(26984)))
                    displaychar = StringLookup.StringTable.eXCZAxhVH(27016);

                // A position string that is not a number makes Convert.ToInt32 throw
                // FormatException, which empties the label.
                if (position != null && Convert.ToInt32(position) == 1)
                    qChar = StringLookup.StringTable.eXCZAxhVH(27040);
                else if (position != null && Convert.ToInt32(position) == 2)
                    qChar = StringLookup.StringTable.eXCZAxhVH(27058);
                else if (position != null && Convert.ToInt32(position) == 3)
                    qChar = StringLookup.StringTable.eXCZAxhVH(27094);

                // An empty or missing directory selects the layout without a directory part.
                // Otherwise the directory object is placed directly between fixed fragments.
                if (string.IsNullOrEmpty(Convert.ToString(directory)))
                    _customOutput = displaychar + StringLookup.StringTable.eXCZAxhVH(27132) + qChar +
                                    StringLookup.StringTable.eXCZAxhVH(27138) + Convert.ToString(file) + StringLookup.StringTable.eXCZAxhVH(27160) +
                                    Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(27220))) + StringLookup.StringTable.eXCZAxhVH(27246);
                else
                    _customOutput = displaychar + StringLookup.StringTable.eXCZAxhVH(27252) + qChar +
                                    StringLookup.StringTable.eXCZAxhVH(27258) + Convert.ToString(file) + StringLookup.StringTable.eXCZAxhVH(27280) + directory +
                                    StringLookup.StringTable.eXCZAxhVH(27290) + Convert.ToString(_comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(27352))) + StringLookup.StringTable.eXCZAxhVH(27378);
                return _customOutput;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        #region TAReplace colors
        /// <summary>
        /// Starts with a heading entry. It adds both colors when the fore and back colors are both
        /// non-empty, and only the fore color when the back color is empty. It adds nothing more
        /// when the fore color is empty, even if a back color is set. The catch returns the heading
        /// built so far.
        /// </summary>
        private string BuildColorLabel()
        {
            string _customOutput = string.Empty;
            try
            {
                object foreColor = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(27384));
                object BackColor = _comm.GetParameter(StringLookup.StringTable.eXCZAxhVH(27410));
                _customOutput = StringLookup.StringTable.eXCZAxhVH(27426);
                if (!string.IsNullOrEmpty(Convert.ToString(foreColor)) && !string.IsNullOrEmpty(Convert.ToString(BackColor)))
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(27440) + foreColor + StringLookup.StringTable.eXCZAxhVH(27446) + Convert.ToString(BackColor) + StringLookup.StringTable.eXCZAxhVH(27452);
                else if (!string.IsNullOrEmpty(Convert.ToString(foreColor)))
                    _customOutput = _customOutput + StringLookup.StringTable.eXCZAxhVH(27458) + foreColor + StringLookup.StringTable.eXCZAxhVH(27464);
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
