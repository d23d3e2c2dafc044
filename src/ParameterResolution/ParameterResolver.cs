/*
 * Maps a named parameter and its current value to a replacement text chosen from a
 * ParameterCollection, or hands the value back unchanged when no rule applies. A static
 * constructor runs a license check before the class can be used. ResolveParameterValue compares
 * the name, and for many names also the value, against strings fetched by numeric id from
 * StringLookup.StringTable. It then confirms that a guard key in the collection holds a value and
 * picks an output through the private helpers. Text turns ids into strings, HasValue, ValueIs and
 * LowerValueIs read collection entries, and FirstMatch scans id triples for the first match. The
 * class holds no fields, so calls need no particular order once the license check passes.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;

namespace ParameterResolution
{
    /// <summary>
    /// When LicenseManager validates ParameterResolver's own type, it uses the provider named here
    /// to decide whether a license is granted.
    /// </summary>
    [LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class ParameterResolver
    {
        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used.
        /// </summary>
        static ParameterResolver()
        {
            // LicenseManager.Validate throws LicenseException when no valid license is granted for
            // the resolved type. Thrown from a static constructor, that reaches callers as
            // TypeInitializationException, and the type stays unusable for the rest of the
            // application domain.
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeHandleResolver.TypeHandles.ResolveTypeHandle(33554513)));
        }

        /// <summary>
        /// Returns the replacement for value, or value itself when no rule produces one.
        /// parameterName picks a branch, most branches also require value to equal a table string,
        /// and a guard key must hold a non-null entry in parameters before any result is chosen.
        /// For example, a name that matches no table string leaves result null, so the last line
        /// returns value unchanged.
        /// </summary>
        public string ResolveParameterValue(string parameterName, string value, Automation.Core.TaskModel.CommandModel.ParameterModel.ParameterCollection parameters)
        {
            // Stays null unless a branch assigns it, and that null is what makes the final line
            // fall back to value.
            string result = default;
            // When this StringTable check reports true, the method ends here and returns null
            // rather than value, because result still holds its default.
            if (StringLookup.StringTable.en4NfTveM(248))
            {
                return result;
            }

            // A null name skips every table lookup and comparison, and value comes back as given.
            if (parameterName == null)
            {
                return value;
            }

            // string == is ordinal and case-sensitive, so the caller's name must match the table
            // text exactly. The names are tested in order, and only the first matching branch
            // runs.
            if (parameterName == Text(33450))
            {
                // HasValue only proves that the guard key's entry is non-null. ValueIs then calls
                // ToString on the entry it reads, so that entry must also be non-null.
                if (parameters != null && HasValue(parameters, 33756))
                {
                    // Exact, case-sensitive match on the stored value selects the first text, and
                    // any other value selects the second.
                    result = ValueIs(parameters, 33772, 33788) ? Text(33806) : Text(33834);
                }
            }
            else if (parameterName == Text(33464))
            {
                // && short-circuits, so a null collection stops evaluation before HasValue
                // dereferences it, and a non-matching value skips the collection entirely.
                if (parameters != null && value == Text(33860) && HasValue(parameters, 33878))
                {
                    // The key/value pairs are tried in the listed order. If none matches,
                    // FirstMatch yields null and the caller's value is returned.
                    result = FirstMatch(parameters,
                        33894, 33910, 33916,
                        33926, 33942, 33948,
                        33964, 33980, 33986,
                        34024, 34040, 34046);
                }
            }
            else if (parameterName == Text(33476))
            {
                // A null value skips the whole group at once, so none of the table strings for the
                // value cases below is fetched.
                if (parameters != null && value != null)
                {
                    // At most one value case runs. A value equal to none of them leaves result
                    // null.
                    if (value == Text(34068))
                    {
                        if (HasValue(parameters, 34158))
                        {
                            result = ValueIs(parameters, 34174, 34190) ? Text(34208) : Text(34226);
                        }
                    }
                    else if (value == Text(34084))
                    {
                        if (HasValue(parameters, 34262))
                        {
                            // LowerValueIs lowercases the stored entry before comparing, so stored
                            // values in any letter case match, provided the table text is itself
                            // lowercase.
                            result = LowerValueIs(parameters, 34284, 34306) ? Text(34320) : Text(34340);
                        }
                    }
                    else if (value == Text(34110))
                    {
                        if (HasValue(parameters, 34364))
                        {
                            result = LowerValueIs(parameters, 34386, 34408) ? Text(34422) : Text(34442);
                        }
                    }
                    else if (value == Text(34136))
                    {
                        if (HasValue(parameters, 34466))
                        {
                            result = ValueIs(parameters, 34482, 34498) ? Text(34504) : Text(34532);
                        }
                    }
                }
            }
            else if (parameterName == Text(33494))
            {
                if (parameters != null && HasValue(parameters, 34568))
                {
                    // Same two-way choice as the other lowercase comparisons: a match gives the
                    // first text, anything else gives the second.
                    result = LowerValueIs(parameters, 34588, 34608) ? Text(34622) : Text(34640);
                }
            }
            else if (parameterName == Text(33510))
            {
                if (parameters != null && value != null)
                {
                    if (value == Text(34670))
                    {
                        // Retail, AAS and AAES take the first path, and every other product type
                        // goes to the else-if. The two paths use different guard keys and
                        // different comparisons.
                        if (Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.Retail || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAS || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAES)
                        {
                            // If this guard fails for one of the three listed types, the else-if
                            // below is not tried, so result stays null and value is returned.
                            if (HasValue(parameters, 34756))
                            {
                                // Either comparison selects the first text, and || skips the
                                // second comparison once the first is true.
                                result = ValueIs(parameters, 34768, 34780) || ValueIs(parameters, 34786, 34798) ? Text(34804) : Text(34816);
                            }
                        }
                        else if (HasValue(parameters, 34838))
                        {
                            // Reached only for product types outside the three listed above, with
                            // its own guard key.
                            result = ValueIs(parameters, 34854, 34870) ? Text(34876) : Text(34888);
                        }
                    }
                    else if (value == Text(34688))
                    {
                        if (HasValue(parameters, 34910))
                        {
                            result = LowerValueIs(parameters, 34932, 34954) ? Text(34966) : Text(35000);
                        }
                    }
                    else if (value == Text(34708))
                    {
                        if (HasValue(parameters, 35020))
                        {
                            // The first triple whose stored value matches wins, so order matters
                            // only when more than one pair could match the same collection.
                            result = FirstMatch(parameters,
                                35040, 35060, 35066,
                                35092, 35112, 35118,
                                35144, 35164, 35170,
                                35190, 35210, 35216);
                        }
                    }
                    else if (value == Text(34726))
                    {
                        if (HasValue(parameters, 35246))
                        {
                            result = FirstMatch(parameters,
                                35262, 35278, 35284,
                                35304, 35320, 35326,
                                35358, 35374, 35380,
                                35408, 35424, 35430,
                                35458, 35474, 35480);
                        }
                    }
                    else if (value == Text(34738))
                    {
                        if (HasValue(parameters, 35504))
                        {
                            result = FirstMatch(parameters,
                                35520, 35536, 35542,
                                35560, 35576, 35582);
                        }
                    }
                }
            }
            else if (parameterName == Text(33518))
            {
                // The value test comes before HasValue, so the collection is only read when value
                // equals the expected text.
                if (parameters != null && value == Text(35604) && HasValue(parameters, 35620))
                {
                    result = LowerValueIs(parameters, 35644, 35668) ? Text(35682) : Text(35702);
                }
            }
            else if (parameterName == Text(33538))
            {
                if (parameters != null && value != null)
                {
                    // Each value case has its own guard key and triple list, so adding a case
                    // means supplying both.
                    if (value == Text(35732))
                    {
                        if (HasValue(parameters, 35858))
                        {
                            result = FirstMatch(parameters,
                                35878, 35898, 35904,
                                35930, 35950, 35956,
                                35990, 36010, 36016,
                                36046, 36066, 36072);
                        }
                    }
                    else if (value == Text(35752))
                    {
                        if (HasValue(parameters, 36106))
                        {
                            result = FirstMatch(parameters,
                                36126, 36146, 36152,
                                36182, 36202, 36208);
                        }
                    }
                    else if (value == Text(35770))
                    {
                        if (HasValue(parameters, 36242))
                        {
                            result = FirstMatch(parameters,
                                36262, 36282, 36288,
                                36324, 36344, 36350);
                        }
                    }
                    else if (value == Text(35790))
                    {
                        if (HasValue(parameters, 36370))
                        {
                            result = FirstMatch(parameters,
                                36390, 36410, 36416,
                                36452, 36472, 36478);
                        }
                    }
                    else if (value == Text(35816))
                    {
                        if (HasValue(parameters, 36518))
                        {
                            result = FirstMatch(parameters,
                                36534, 36550, 36556,
                                36568, 36584, 36590);
                        }
                    }
                    else if (value == Text(35828))
                    {
                        if (HasValue(parameters, 36608))
                        {
                            result = FirstMatch(parameters,
                                36624, 36640, 36646,
                                36674, 36690, 36696);
                        }
                    }
                }
            }
            else if (parameterName == Text(33552))
            {
                if (parameters != null && value != null)
                {
                    if (value == Text(36722))
                    {
                        if (HasValue(parameters, 36848))
                        {
                            result = FirstMatch(parameters,
                                36860, 36872, 36878,
                                36908, 36920, 36926,
                                37002, 37014, 37020,
                                37072, 37084, 37090);
                        }
                    }
                    else if (value == Text(36740))
                    {
                        if (HasValue(parameters, 37134))
                        {
                            result = FirstMatch(parameters,
                                37150, 37166, 37172,
                                37198, 37214, 37220);
                        }
                    }
                    else if (value == Text(36774))
                    {
                        if (HasValue(parameters, 37246))
                        {
                            result = FirstMatch(parameters,
                                37262, 37278, 37284,
                                37308, 37324, 37330);
                        }
                    }
                    else if (value == Text(36798))
                    {
                        if (HasValue(parameters, 37382))
                        {
                            result = FirstMatch(parameters,
                                37394, 37406, 37412,
                                37454, 37466, 37472,
                                37504, 37516, 37522);
                        }
                    }
                    else if (value == Text(36830))
                    {
                        if (HasValue(parameters, 37562))
                        {
                            result = FirstMatch(parameters,
                                37578, 37594, 37600,
                                37620, 37636, 37642);
                        }
                    }
                }
            }
            else if (parameterName == Text(33562))
            {
                // This branch ignores value, and only the guard key and the triples decide the
                // result.
                if (parameters != null && HasValue(parameters, 37662))
                {
                    result = FirstMatch(parameters,
                        37678, 37694, 37700,
                        37710, 37726, 37732);
                }
            }
            else if (parameterName == Text(33580))
            {
                if (parameters != null && HasValue(parameters, 37742))
                {
                    result = FirstMatch(parameters,
                        37758, 37774, 37780,
                        37838, 37854, 37860,
                        37920, 37936, 37942,
                        37994, 38010, 38016);
                }
            }
            else if (parameterName == Text(33590))
            {
                // This long list is scanned linearly. In the worst case, every triple costs a
                // collection read and two table lookups before FirstMatch returns null.
                if (parameters != null && value == Text(38066) && HasValue(parameters, 38096))
                {
                    result = FirstMatch(parameters,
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
            else if (parameterName == Text(33600))
            {
                if (parameters != null && value == Text(39908) && HasValue(parameters, 39938))
                {
                    result = FirstMatch(parameters,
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
            else if (parameterName == Text(33626))
            {
                if (parameters != null && value != null)
                {
                    if (value == Text(40922))
                    {
                        if (HasValue(parameters, 41032))
                        {
                            result = FirstMatch(parameters,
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
                    else if (value == Text(40946))
                    {
                        if (HasValue(parameters, 41498))
                        {
                            result = FirstMatch(parameters,
                                41514, 41530, 41536,
                                41562, 41578, 41584,
                                41610, 41626, 41632,
                                41670, 41686, 41692,
                                41736, 41752, 41758);
                        }
                    }
                    else if (value == Text(40968))
                    {
                        if (HasValue(parameters, 41794))
                        {
                            result = FirstMatch(parameters,
                                41810, 41826, 41832,
                                41860, 41876, 41882,
                                41910, 41926, 41932,
                                41956, 41972, 41978);
                        }
                    }
                    else if (value == Text(40990))
                    {
                        if (HasValue(parameters, 42016))
                        {
                            result = FirstMatch(parameters,
                                42032, 42048, 42054,
                                42090, 42106, 42112);
                        }
                    }
                    else if (value == Text(41006))
                    {
                        if (HasValue(parameters, 42132))
                        {
                            result = FirstMatch(parameters,
                                42148, 42164, 42170,
                                42182, 42198, 42204,
                                42218, 42234, 42240,
                                42260, 42276, 42282,
                                42322, 42338, 42344);
                        }
                    }
                }
            }
            else if (parameterName == Text(33642))
            {
                if (parameters != null && value == Text(42372) && HasValue(parameters, 42394))
                {
                    result = FirstMatch(parameters,
                        42410, 42426, 42432,
                        42454, 42470, 42476);
                }
            }
            else if (parameterName == Text(33662))
            {
                // The value is compared first here, and && makes the null test on parameters run
                // before HasValue reads the collection.
                if (value == Text(42498) && parameters != null && HasValue(parameters, 42526))
                {
                    // The array position is the number parsed from the collection entry below: 0
                    // selects Text(42536), and 5 selects Text(42670).
                    string[] texts = new string[] { Text(42536), Text(42550), Text(42572), Text(42608), Text(42642), Text(42670), Text(42698), Text(42732), Text(42764), Text(42794), Text(42838), Text(42884), Text(42910), Text(42928), Text(42966), Text(43004), Text(43042), Text(43078), Text(43110), Text(43140), Text(43166), Text(43182), Text(43208) };
                    int index = 0;
                    // The TryParse result is ignored. On failure it sets index to 0, so
                    // non-numeric text selects the first entry. The entry read must be non-null,
                    // or ToString throws.
                    int.TryParse(parameters.GetValue(Text(43236)).ToString(), out index);
                    // Array.GetValue throws IndexOutOfRangeException for a negative number or one
                    // past the last position, so the stored number must lie within the array's
                    // bounds.
                    result = texts.GetValue(index).ToString();
                }
            }
            else if (parameterName == Text(33692))
            {
                // The guard runs before the value test, so a missing guard key skips both value
                // cases.
                if (parameters != null && HasValue(parameters, 43246) && value != null)
                {
                    if (value == Text(43262))
                    {
                        result = FirstMatch(parameters,
                            43314, 43330, 43336,
                            43358, 43374, 43380);
                    }
                    else if (value == Text(43288))
                    {
                        result = FirstMatch(parameters,
                            43406, 43422, 43428,
                            43450, 43466, 43472);
                    }
                }
            }
            else if (parameterName == Text(33702))
            {
                // All three triples are read only when value equals the expected text and the
                // guard key holds a value.
                if (parameters != null && value == Text(43498) && HasValue(parameters, 43510))
                {
                    result = FirstMatch(parameters,
                        43526, 43542, 43548,
                        43560, 43576, 43582,
                        43602, 43618, 43624);
                }
            }
            else if (parameterName == Text(33718))
            {
                // Like the branch at 273, this one depends on the collection alone, not on value.
                if (parameters != null && HasValue(parameters, 43646))
                {
                    result = FirstMatch(parameters,
                        43662, 43678, 43684,
                        43700, 43716, 43722,
                        43742, 43758, 43764);
                }
            }

            // ?? lets any path that left result null pass value through unchanged, including a
            // guard that failed, an unmatched value case and a FirstMatch with no hit.
            return result ?? value;
        }

        private static string Text(int id)
        {
            // Every name, key, expected value and result text in the class is obtained through
            // this call, so the ids are meaningful only to StringTable.
            return StringLookup.StringTable.eXCZAxhVH(id);
        }

        private static bool HasValue(ParameterCollection parameters, int keyId)
        {
            // Any non-null entry counts as present, whatever its ToString returns.
            return parameters.GetValue(Text(keyId)) != null;
        }

        private static bool ValueIs(ParameterCollection parameters, int keyId, int valueId)
        {
            // string.Equals with one argument is ordinal and case-sensitive. The entry must be
            // non-null, or ToString throws NullReferenceException.
            return parameters.GetValue(Text(keyId)).ToString().Equals(Text(valueId));
        }

        private static bool LowerValueIs(ParameterCollection parameters, int keyId, int valueId)
        {
            // ToLower uses the current culture, so the lowered text can vary by culture. Only the
            // stored side is lowered, so a table text containing capitals can never match.
            return parameters.GetValue(Text(keyId)).ToString().ToLower().Equals(Text(valueId));
        }

        // Each entry is a triple: parameter key, expected value, result.
        private static string FirstMatch(ParameterCollection parameters, params int[] ids)
        {
            // i + 2 < ids.Length keeps ids[i + 2] in range and drops a trailing partial triple.
            // With 7 ids, i takes 0 and then 3, and the seventh id is never read.
            for (int i = 0; i + 2 < ids.Length; i += 3)
            {
                // ValueIs is called for each triple until one matches, so every key checked along
                // the way must hold a non-null entry, not just the branch's guard key.
                if (ValueIs(parameters, ids[i], ids[i + 1]))
                {
                    // Later triples are not evaluated once a match is found.
                    return Text(ids[i + 2]);
                }
            }
            // null, rather than the caller's value, signals no match, and ResolveParameterValue
            // replaces it with value at its last line.
            return null;
        }
    }
}
