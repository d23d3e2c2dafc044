/*
 * Builds one menu entry from an XML node and keeps the command items found beneath it.
 * `LoadFromXml` reads the entry's attributes, using defaults where they are missing, and builds
 * `FullIndex` from the parent index passed to the constructor. It then walks the child nodes in
 * document order. Each command node becomes a `ConfigItem` added to `Children`, while reference
 * and switch nodes go to builders that receive `Children` by reference. Errors are returned as
 * strings, where an empty string means success. `GetChildNames` and `FindChild` only read
 * `Children`, so they give results only after a successful load.
 */
using CommandModels;
using XmlConfig;
using Licensing2;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;
using XmlCommandLoading;
using XmlCommandSteps;


namespace MenuDefinitions
{
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    [Serializable]

    internal class MenuDefinition
    {
        private string caption;
        private bool enabled;
        private string eventData;
        /// <summary>
        /// Dotted path of this entry: the parent index, a '.', then the INDX attribute. For
        /// example, parent "2.1" with INDX "3" gives "2.1.3"; a missing INDX gives "2.1.0".
        /// </summary>
        private string fullIndex;
        private int imageId;
        private string name;
        private string hint;
        private string visible;
        /// <summary>
        /// Stays null until a child item is added, so an entry with no command children keeps it
        /// null.
        /// </summary>
        private List<ConfigItem> children;
        /// <summary>
        /// Set only by the constructor and used only as the prefix of `FullIndex`.
        /// </summary>
        private string parentIndex;
        /// <summary>
        /// Result of the most recent child parse; any non-empty value ends `LoadFromXml` with an
        /// error.
        /// </summary>
        private string lastError;
        private string expandWord;
        private bool addOn;

        static MenuDefinition()
        {
            LicenseManager.Validate( typeof( MenuDefinition ) );
        }

        public MenuDefinition(string parentIndex)
        {
            this.parentIndex = parentIndex;
        }

        internal string Caption
        {
            get { return caption; }
            set { caption = value; }
        }


        internal bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        internal string EventData
        {
            get { return eventData; }
            set { eventData = value; }
        }
        internal string FullIndex
        {
            get { return fullIndex; }
            set { fullIndex = value; }
        }

        internal int ImageId
        {
            get { return imageId; }
            set { imageId = value; }
        }

        internal string Name
        {
            get { return name; }
            set { name = value; }
        }
        internal string Hint
        {
            get { return hint; }
            set { hint = value; }
        }

        internal string Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        internal string ExpandWord
        {
            get { return expandWord; }
            set { expandWord = value; }
        }

        internal List<ConfigItem> Children
        {
            get { return children; }
            set { children = value; }
        }
        public bool AddOn
        {
            get { return addOn; }
            set { addOn = value; }
        }


        /// <summary>
        /// Returns "" on success, or an error text naming the entry when the node is null, a child
        /// fails, or an exception is thrown. Properties and children set before the failure are
        /// kept.
        /// </summary>
        internal string LoadFromXml(XmlNode node, CertificateTypes certificateType)
        {

            if ( node == null ) return CoreErrors.InvalidDataSupplied.ToString( );
            try
            {
                Name = XmlSettingsReader.ReadString( node, BaseXmlAttribs.NAM.ToString( ), "" );
                Caption = XmlSettingsReader.ReadString( node, BaseXmlAttribs.CAP.ToString( ), "" );
                Enabled = XmlSettingsReader.ReadBool( node, BaseXmlAttribs.ENA.ToString( ), true );
                // The parent index is fixed at construction, so calling this again reads the
                // attribute again but joins it to the same prefix.
                FullIndex = parentIndex + '.' + XmlSettingsReader.ReadString( node, BaseXmlAttribs.INDX.ToString( ), "0" );
                Hint = XmlSettingsReader.ReadString( node, BaseXmlAttribs.HINT.ToString( ), "" );
                Visible = XmlSettingsReader.ReadString( node, BaseXmlAttribs.VISI.ToString( ), "" );
                EventData = XmlSettingsReader.ReadString( node, BaseXmlAttribs.EVTDAT.ToString( ), "" );
                ImageId = XmlSettingsReader.ReadInt( node, BaseXmlAttribs.IMGID.ToString( ), 0 );
                ExpandWord = XmlSettingsReader.ReadString( node, BaseXmlAttribs.EXPWRD.ToString( ), "" );
                AddOn = XmlSettingsReader.ReadBool( node, BaseXmlAttribs.ADDON.ToString( ), false );

                // Children whose names match none of the three node kinds are skipped without
                // error. The first child that fails stops the loop, so later children are not
                // read.
                foreach ( XmlNode child in node.ChildNodes )
                {
                    if ( child.Name.Equals( BaseXmlNodes.CMD.ToString( ) ) )
                    {
                        // Each command takes this entry's `FullIndex` as its parent index and
                        // inherits its `Name`, `ImageId` and `EventData`, so these attributes must
                        // be read before the loop.
                        ConfigItem oCommand = new ConfigItem( FullIndex );
                        oCommand.ParentName = Name;
                        oCommand.ItemIndex = ImageId;
                        oCommand.CaptionTemplate = EventData;

                        lastError = oCommand.LoadFromXml( child, certificateType );
                        if ( lastError != "" )
                            return "Error parsing Command node for object: " + Name + ", Error: " + lastError;

                        // The list is created lazily, so it comes into being only when the first
                        // command is added.
                        if ( Children == null )
                            Children = new List<ConfigItem>( );
                        Children.Add( oCommand );

                    }
                    else if ( child.Name.Equals( BaseXmlNodes.REF.ToString( ) ) )
                    {
                        XmlCommandBuilder oReference = new XmlCommandBuilder( FullIndex, Name );
                        oReference.ObjectName = Name;
                        oReference.Depth = ImageId;

                        // The backing field is passed by reference, so the builder can create or
                        // change the list this entry holds.
                        lastError = oReference.ParseNode( child, ref children, certificateType );
                        if ( lastError != "" )
                            return "Error parsing Reference node for object: " + Name + ", Error: " + lastError;
                    }
                    else if ( child.Name.Equals( BaseXmlNodes.REFSWT.ToString( ) ) )
                    {
                        XmlNodeProcessor oSwitch = new XmlNodeProcessor( );

                        // The switch processor takes the same inherited values as a command,
                        // passed as arguments instead of being set as properties.
                        lastError = oSwitch.CollectCommands( child, ref children, Name, FullIndex, EventData, ImageId, certificateType );
                        if ( lastError != "" )
                            return "Error parsing Reference/Switch node for object: " + Name + ", Error: " + lastError;
                    }
                }

                return "";
            }
            catch ( Exception e1 )
            {
                return "Error parsing node for object: " + Name + ", Error: " + e1.Message;
            }
        }
        /// <summary>
        /// Returns null when there are no children, or for an add-on entry unless
        /// `Common.IsAddonSourceTechSupport` is set. Otherwise it returns, in list order, the
        /// non-empty expected words of enabled items that are visible for the `FileSystem` command
        /// type. This can be an empty array.
        /// </summary>
        internal string[ ] GetChildNames( )
        {
            if ( Children != null )
            {
                if ( !Common.IsAddonSourceTechSupport && AddOn ) return null;
                List<string> oExpectedWords = new List<string>( );

                foreach ( ConfigItem oCommandNode in Children )
                {
                    if ( oCommandNode.ExpectedWord != "" && oCommandNode.Enabled && Common.HasVisibility( oCommandNode.Visibility, CommandTypes.FileSystem.ToString( ) ) )
                        oExpectedWords.Add( oCommandNode.ExpectedWord );
                }
                return oExpectedWords.ToArray( );
            }
            return null;
        }

        /// <summary>
        /// Searches the direct children in order and returns the first non-null result of
        /// `FindItem`. It returns null when nothing matches or when no children were loaded.
        /// </summary>
        internal ConfigItem FindChild( String parentName, String itemName )
        {
            if ( children == null )
                return null;
            ConfigItem found;
            foreach ( ConfigItem oNode in children )
            {
                found = oNode.FindItem( parentName, itemName );
                if ( found != null )
                    return found;
            }
            return null;
        }

    }
}
