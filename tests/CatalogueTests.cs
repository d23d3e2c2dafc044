using System.Linq;
using System.Xml;
using Automation.Core.BaseXML;
using Automation.Core.Shared;
using CommandModels;
using MenuDefinitions;
using Rules;
using Xunit;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.Tests
{
    [Collection("Licensed")]
    public class CatalogueTests
    {
        private const string Catalogue = @"<PRD NAM='Cat'>
  <TYP NAM='Standard' INDX='1'>
    <CAT NAM='Files' INDX='1'>
      <GRP NAM='File' INDX='1' IMGID='3' EVTDAT='File {0}'>
        <CMD NAM='Copy' EXPWRD='copy' INDX='1' VISI='FileSystem' EVTDAT='copy'>
          <PAR NAM='Source' TYPE='File' EXPWRD='from' INDX='1' DEFVAL='a.txt' />
          <PAR NAM='Overwrite' TYPE='Boolean' EXPWRD='force' INDX='2' OPT='true' DEFVAL='false'>
            <VAL INDX='1' MIN='0' MAX='1' />
          </PAR>
          <PAR NAM='Mode' EXPWRD='mode' INDX='3' DEFVAL='fast'>
            <SWT VAL='fast' TXT='Fast' INDX='1'><PAR NAM='Depth' TYPE='Integer' EXPWRD='depth' INDX='4' DEFVAL='2' /></SWT>
          </PAR>
        </CMD>
        <CMD NAM='Hidden' EXPWRD='hide' VISI='Registry' />
        <REFSWT REFS='File|Other'><CMD NAM='Move' EXPWRD='move' /></REFSWT>
      </GRP>
    </CAT>
  </TYP>
  <TYP NAM='Premier' INDX='2'>
    <CAT NAM='files' INDX='2'>
      <GRP NAM='File' INDX='1'><CMD NAM='Delete' EXPWRD='del' /></GRP>
      <GRP NAM='Folder' INDX='2'><CMD NAM='Make' EXPWRD='mkdir' /></GRP>
    </CAT>
  </TYP>
</PRD>";

        private static RuleSet Load(string xml, out string error)
        {
            XMLMap.Catalogue.LoadXml(xml);
            RuleSet rules = new RuleSet();
            error = rules.LoadRules(XMLMap.Catalogue.DocumentElement);
            return rules;
        }

        [Fact]
        public void LoadRulesBuildsCategoriesAndMergesGroups()
        {
            RuleSet rules = Load(Catalogue, out string error);
            Assert.Equal("", error);
            Assert.Equal(2, rules.Categories.Count);
            Assert.Single(rules.Categories[0].Children);
            Assert.Empty(rules.Categories[1].Children);
            MenuDefinition file = rules.FindRule("file");
            Assert.Equal(new[] { "Copy", "Hidden", "Move", "Delete" }, file.Children.Select(c => c.Name));
            Assert.Equal("Folder", rules.Categories[0].Children[0].GetChildren()[1].Name);
            Assert.Equal(CertificateTypes.Premier, file.Children[3].Certificate);
            ConfigItem copy = file.Children[0];
            Assert.Equal(".1.1.1.1", copy.Path);
            Assert.Equal("File copy", copy.EventData);
            Assert.Equal(3, copy.ImageId);
            Assert.Equal("Fast", copy.Parameters[2].GetCurrentValue());
            Assert.Null(rules.FindRule("nothing"));

            Load("<PRD NAM='Bad'><TYP NAM='NoSuchType' /></PRD>", out error);
            Assert.Contains("NoSuchType", error);
            Load("<PRD NAM='Bad'><TYP NAM='Standard'><CAT NAM='c'><GRP NAM='g'><CMD NAM='x'><PAR NAM='p' TYPE='Nope' /></CMD></GRP></CAT></TYP></PRD>", out error);
            Assert.Contains("Nope", error);
        }

        [Fact]
        public void CatalogueQueries()
        {
            Common.CertificateType = CertificateTypes.Standard;
            MenuDefinition file = Load(Catalogue, out _).FindRule("File");
            Assert.Equal(new[] { "copy", "move" }, file.GetChildNames());
            Assert.Same(file.Children[1], file.FindChild("file", "HIDDEN"));
            Assert.Null(file.FindChild("other", "Copy"));
            file.AddOn = true;
            Assert.Null(file.GetChildNames());

            ConfigItem copy = file.Children[0];
            Assert.Equal("[Filefrom],[Booleanforce],[Stringmode],[Integerdepth]", copy.GetParameterList());
            Assert.Equal("OPT<*from|a.txt*>,OPT<~force[TRUE]~>,OPT<*mode|Fast*>,OPT<*depth|2*>", copy.GetParameterSummary());
            Assert.Equal("Depth", copy.FindParameterByName("depth").GetName());
            Assert.Equal("Overwrite", copy.FindParameterByAlias("FORCE", true).GetName());
            Assert.Null(copy.FindParameterByAlias("Overwrite", true));
            Assert.Null(copy.GetExpectedWords());
            copy.ChildItems = new System.Collections.Generic.List<ConfigItem> { file.Children[1], file.Children[2] };
            file.Children[2].Visibility = "TaskToolTip;FileSystem";
            Assert.Equal(new[] { "move" }, copy.GetExpectedWords());

            ConfigItem clone = copy.DeepCopy();
            clone.Parameters[0].SetCurrentValue("b.txt");
            Assert.Equal("a.txt", copy.Parameters[0].GetCurrentValue());
            Assert.Equal("OPT<*from|b.txt*>", clone.Parameters[0].BuildScriptLine());
        }

        [Fact]
        public void VisibilityFollowsTheCertificateType()
        {
            try
            {
                Common.CertificateType = CertificateTypes.Standard;
                MenuDefinition file = Load(Catalogue, out _).FindRule("File");
                Assert.Equal("", file.Children[3].Visibility);
                Common.CertificateType = CertificateTypes.Premier;
                file = Load(Catalogue, out _).FindRule("File");
                Assert.Equal(new[] { "FileSystem", "1" }, new[] { file.Children[0].Visibility, file.Children[3].Visibility });
                Common.CertificateType = CertificateTypes.StandardExclusive;
                Assert.Equal("", Load(Catalogue, out _).FindRule("File").Children[3].Visibility);
            }
            finally
            {
                Common.CertificateType = CertificateTypes.Standard;
            }
        }

        [Fact]
        public void ReferencesResolveThroughHiddenXPaths()
        {
            // REF nodes name their target with hidden XPath texts (empty): nothing is found and nothing is added.
            string xml = "<PRD NAM='R'><TYP NAM='Standard'><CAT NAM='c'><GRP NAM='g'><REF TO='Other' TYPE='GRP' INDX='1' /><CMD NAM='x'><REF TO='y' TYPE='CMD' INDX='1' EVTDAT='' /></CMD></GRP></CAT></TYP></PRD>";
            RuleSet rules = Load(xml, out string error);
            Assert.Equal("", error);
            Assert.Single(rules.FindRule("g").Children);
        }
    }
}
