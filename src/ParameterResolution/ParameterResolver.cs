#pragma warning disable
using System;
using System.ComponentModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;

namespace ParameterResolution
{
    [LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class ParameterResolver
    {
        static ParameterResolver()
        {
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeHandleResolver.TypeHandles.ResolveTypeHandle(33554513)));
        }

        public string ResolveParameterValue(string e, string p, Automation.Core.TaskModel.CommandModel.ParameterModel.ParameterCollection ai)
        {
            string al = default;
            if (StringLookup.StringTable.en4NfTveM(248))
            {
                return al;
            }

            if (e == null)
            {
                return p;
            }

            if (e == Text(33450))
            {
                if (ai != null && HasValue(ai, 33756))
                {
                    al = ValueIs(ai, 33772, 33788) ? Text(33806) : Text(33834);
                }
            }
            else if (e == Text(33464))
            {
                if (ai != null && p == Text(33860) && HasValue(ai, 33878))
                {
                    al = FirstMatch(ai,
                        33894, 33910, 33916,
                        33926, 33942, 33948,
                        33964, 33980, 33986,
                        34024, 34040, 34046);
                }
            }
            else if (e == Text(33476))
            {
                if (ai != null && p != null)
                {
                    if (p == Text(34068))
                    {
                        if (HasValue(ai, 34158))
                        {
                            al = ValueIs(ai, 34174, 34190) ? Text(34208) : Text(34226);
                        }
                    }
                    else if (p == Text(34084))
                    {
                        if (HasValue(ai, 34262))
                        {
                            al = LowerValueIs(ai, 34284, 34306) ? Text(34320) : Text(34340);
                        }
                    }
                    else if (p == Text(34110))
                    {
                        if (HasValue(ai, 34364))
                        {
                            al = LowerValueIs(ai, 34386, 34408) ? Text(34422) : Text(34442);
                        }
                    }
                    else if (p == Text(34136))
                    {
                        if (HasValue(ai, 34466))
                        {
                            al = ValueIs(ai, 34482, 34498) ? Text(34504) : Text(34532);
                        }
                    }
                }
            }
            else if (e == Text(33494))
            {
                if (ai != null && HasValue(ai, 34568))
                {
                    al = LowerValueIs(ai, 34588, 34608) ? Text(34622) : Text(34640);
                }
            }
            else if (e == Text(33510))
            {
                if (ai != null && p != null)
                {
                    if (p == Text(34670))
                    {
                        if (Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.Retail || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAS || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAES)
                        {
                            if (HasValue(ai, 34756))
                            {
                                al = ValueIs(ai, 34768, 34780) || ValueIs(ai, 34786, 34798) ? Text(34804) : Text(34816);
                            }
                        }
                        else if (HasValue(ai, 34838))
                        {
                            al = ValueIs(ai, 34854, 34870) ? Text(34876) : Text(34888);
                        }
                    }
                    else if (p == Text(34688))
                    {
                        if (HasValue(ai, 34910))
                        {
                            al = LowerValueIs(ai, 34932, 34954) ? Text(34966) : Text(35000);
                        }
                    }
                    else if (p == Text(34708))
                    {
                        if (HasValue(ai, 35020))
                        {
                            al = FirstMatch(ai,
                                35040, 35060, 35066,
                                35092, 35112, 35118,
                                35144, 35164, 35170,
                                35190, 35210, 35216);
                        }
                    }
                    else if (p == Text(34726))
                    {
                        if (HasValue(ai, 35246))
                        {
                            al = FirstMatch(ai,
                                35262, 35278, 35284,
                                35304, 35320, 35326,
                                35358, 35374, 35380,
                                35408, 35424, 35430,
                                35458, 35474, 35480);
                        }
                    }
                    else if (p == Text(34738))
                    {
                        if (HasValue(ai, 35504))
                        {
                            al = FirstMatch(ai,
                                35520, 35536, 35542,
                                35560, 35576, 35582);
                        }
                    }
                }
            }
            else if (e == Text(33518))
            {
                if (ai != null && p == Text(35604) && HasValue(ai, 35620))
                {
                    al = LowerValueIs(ai, 35644, 35668) ? Text(35682) : Text(35702);
                }
            }
            else if (e == Text(33538))
            {
                if (ai != null && p != null)
                {
                    if (p == Text(35732))
                    {
                        if (HasValue(ai, 35858))
                        {
                            al = FirstMatch(ai,
                                35878, 35898, 35904,
                                35930, 35950, 35956,
                                35990, 36010, 36016,
                                36046, 36066, 36072);
                        }
                    }
                    else if (p == Text(35752))
                    {
                        if (HasValue(ai, 36106))
                        {
                            al = FirstMatch(ai,
                                36126, 36146, 36152,
                                36182, 36202, 36208);
                        }
                    }
                    else if (p == Text(35770))
                    {
                        if (HasValue(ai, 36242))
                        {
                            al = FirstMatch(ai,
                                36262, 36282, 36288,
                                36324, 36344, 36350);
                        }
                    }
                    else if (p == Text(35790))
                    {
                        if (HasValue(ai, 36370))
                        {
                            al = FirstMatch(ai,
                                36390, 36410, 36416,
                                36452, 36472, 36478);
                        }
                    }
                    else if (p == Text(35816))
                    {
                        if (HasValue(ai, 36518))
                        {
                            al = FirstMatch(ai,
                                36534, 36550, 36556,
                                36568, 36584, 36590);
                        }
                    }
                    else if (p == Text(35828))
                    {
                        if (HasValue(ai, 36608))
                        {
                            al = FirstMatch(ai,
                                36624, 36640, 36646,
                                36674, 36690, 36696);
                        }
                    }
                }
            }
            else if (e == Text(33552))
            {
                if (ai != null && p != null)
                {
                    if (p == Text(36722))
                    {
                        if (HasValue(ai, 36848))
                        {
                            al = FirstMatch(ai,
                                36860, 36872, 36878,
                                36908, 36920, 36926,
                                37002, 37014, 37020,
                                37072, 37084, 37090);
                        }
                    }
                    else if (p == Text(36740))
                    {
                        if (HasValue(ai, 37134))
                        {
                            al = FirstMatch(ai,
                                37150, 37166, 37172,
                                37198, 37214, 37220);
                        }
                    }
                    else if (p == Text(36774))
                    {
                        if (HasValue(ai, 37246))
                        {
                            al = FirstMatch(ai,
                                37262, 37278, 37284,
                                37308, 37324, 37330);
                        }
                    }
                    else if (p == Text(36798))
                    {
                        if (HasValue(ai, 37382))
                        {
                            al = FirstMatch(ai,
                                37394, 37406, 37412,
                                37454, 37466, 37472,
                                37504, 37516, 37522);
                        }
                    }
                    else if (p == Text(36830))
                    {
                        if (HasValue(ai, 37562))
                        {
                            al = FirstMatch(ai,
                                37578, 37594, 37600,
                                37620, 37636, 37642);
                        }
                    }
                }
            }
            else if (e == Text(33562))
            {
                if (ai != null && HasValue(ai, 37662))
                {
                    al = FirstMatch(ai,
                        37678, 37694, 37700,
                        37710, 37726, 37732);
                }
            }
            else if (e == Text(33580))
            {
                if (ai != null && HasValue(ai, 37742))
                {
                    al = FirstMatch(ai,
                        37758, 37774, 37780,
                        37838, 37854, 37860,
                        37920, 37936, 37942,
                        37994, 38010, 38016);
                }
            }
            else if (e == Text(33590))
            {
                if (ai != null && p == Text(38066) && HasValue(ai, 38096))
                {
                    al = FirstMatch(ai,
                        38112, 38128, 38134,
                        38158, 38174, 38180,
                        38210, 38226, 38232,
                        38272, 38288, 38294,
                        38332, 38348, 38354,
                        38380, 38396, 38402,
                        38440, 38456, 38462,
                        38500, 38516, 38522,
                        38566, 38582, 38588,
                        38626, 38642, 38650,
                        38686, 38702, 38710,
                        38744, 38760, 38768,
                        38786, 38802, 38810,
                        38828, 38844, 38852,
                        38880, 38896, 38904,
                        38942, 38958, 38966,
                        39002, 39018, 39026,
                        39062, 39078, 39086,
                        39120, 39136, 39144,
                        39170, 39186, 39194,
                        39226, 39242, 39250,
                        39280, 39296, 39304,
                        39332, 39348, 39356,
                        39384, 39400, 39408,
                        39440, 39456, 39464,
                        39494, 39510, 39518,
                        39562, 39578, 39586,
                        39632, 39648, 39656,
                        39688, 39704, 39712,
                        39746, 39762, 39770,
                        39806, 39822, 39830,
                        39856, 39872, 39880);
                }
            }
            else if (e == Text(33600))
            {
                if (ai != null && p == Text(39908) && HasValue(ai, 39938))
                {
                    al = FirstMatch(ai,
                        39954, 39970, 39976,
                        40008, 40024, 40030,
                        40048, 40064, 40070,
                        40088, 40104, 40110,
                        40126, 40142, 40150,
                        40174, 40190, 40196,
                        40234, 40250, 40258,
                        40296, 40312, 40318,
                        40362, 40378, 40386,
                        40410, 40426, 40434,
                        40484, 40500, 40506,
                        40536, 40552, 40558,
                        40592, 40608, 40614,
                        40650, 40666, 40672,
                        40704, 40720, 40728,
                        40766, 40782, 40790,
                        40826, 40842, 40850,
                        40876, 40892, 40900);
                }
            }
            else if (e == Text(33626))
            {
                if (ai != null && p != null)
                {
                    if (p == Text(40922))
                    {
                        if (HasValue(ai, 41032))
                        {
                            al = FirstMatch(ai,
                                41048, 41064, 41070,
                                41094, 41110, 41116,
                                41140, 41156, 41162,
                                41200, 41216, 41222,
                                41262, 41278, 41284,
                                41322, 41338, 41344,
                                41388, 41404, 41410,
                                41442, 41458, 41464);
                        }
                    }
                    else if (p == Text(40946))
                    {
                        if (HasValue(ai, 41498))
                        {
                            al = FirstMatch(ai,
                                41514, 41530, 41536,
                                41562, 41578, 41584,
                                41610, 41626, 41632,
                                41670, 41686, 41692,
                                41736, 41752, 41758);
                        }
                    }
                    else if (p == Text(40968))
                    {
                        if (HasValue(ai, 41794))
                        {
                            al = FirstMatch(ai,
                                41810, 41826, 41832,
                                41860, 41876, 41882,
                                41910, 41926, 41932,
                                41956, 41972, 41978);
                        }
                    }
                    else if (p == Text(40990))
                    {
                        if (HasValue(ai, 42016))
                        {
                            al = FirstMatch(ai,
                                42032, 42048, 42054,
                                42090, 42106, 42112);
                        }
                    }
                    else if (p == Text(41006))
                    {
                        if (HasValue(ai, 42132))
                        {
                            al = FirstMatch(ai,
                                42148, 42164, 42170,
                                42182, 42198, 42204,
                                42218, 42234, 42240,
                                42260, 42276, 42282,
                                42322, 42338, 42344);
                        }
                    }
                }
            }
            else if (e == Text(33642))
            {
                if (ai != null && p == Text(42372) && HasValue(ai, 42394))
                {
                    al = FirstMatch(ai,
                        42410, 42426, 42432,
                        42454, 42470, 42476);
                }
            }
            else if (e == Text(33662))
            {
                if (p == Text(42498) && ai != null && HasValue(ai, 42526))
                {
                    string[] aj = new string[] { Text(42536), Text(42550), Text(42572), Text(42608), Text(42642), Text(42670), Text(42698), Text(42732), Text(42764), Text(42794), Text(42838), Text(42884), Text(42910), Text(42928), Text(42966), Text(43004), Text(43042), Text(43078), Text(43110), Text(43140), Text(43166), Text(43182), Text(43208) };
                    int ak = 0;
                    int.TryParse(ai.GetValue(Text(43236)).ToString(), out ak);
                    al = aj.GetValue(ak).ToString();
                }
            }
            else if (e == Text(33692))
            {
                if (ai != null && HasValue(ai, 43246) && p != null)
                {
                    if (p == Text(43262))
                    {
                        al = FirstMatch(ai,
                            43314, 43330, 43336,
                            43358, 43374, 43380);
                    }
                    else if (p == Text(43288))
                    {
                        al = FirstMatch(ai,
                            43406, 43422, 43428,
                            43450, 43466, 43472);
                    }
                }
            }
            else if (e == Text(33702))
            {
                if (ai != null && p == Text(43498) && HasValue(ai, 43510))
                {
                    al = FirstMatch(ai,
                        43526, 43542, 43548,
                        43560, 43576, 43582,
                        43602, 43618, 43624);
                }
            }
            else if (e == Text(33718))
            {
                if (ai != null && HasValue(ai, 43646))
                {
                    al = FirstMatch(ai,
                        43662, 43678, 43684,
                        43700, 43716, 43722,
                        43742, 43758, 43764);
                }
            }

            return al ?? p;
        }

        private static string Text(int id)
        {
            return StringLookup.StringTable.GetString(id);
        }

        private static bool HasValue(ParameterCollection ai, int keyId)
        {
            return ai.GetValue(Text(keyId)) != null;
        }

        private static bool ValueIs(ParameterCollection ai, int keyId, int valueId)
        {
            return ai.GetValue(Text(keyId)).ToString().Equals(Text(valueId));
        }

        private static bool LowerValueIs(ParameterCollection ai, int keyId, int valueId)
        {
            return ai.GetValue(Text(keyId)).ToString().ToLower().Equals(Text(valueId));
        }

        // Each entry is a triple: parameter key, expected value, result.
        private static string FirstMatch(ParameterCollection ai, params int[] ids)
        {
            for (int i = 0; i + 2 < ids.Length; i += 3)
            {
                if (ValueIs(ai, ids[i], ids[i + 1]))
                {
                    return Text(ids[i + 2]);
                }
            }
            return null;
        }
    }
}
