/*
 * Holds the fixed tables an HTML filter consults. These are tag-name lists for block, inline,
 * void, safe and list tags, per-parent lists of permitted child tags, and a map from entity names
 * to single characters. The static constructor fills every table once, before any member is used,
 * and nothing in the shown code changes them afterwards. Callers query only through the static
 * predicates, which compare the given name against strings fetched with StringLookup.Get. Some
 * predicates lowercase the argument first, and the others compare it exactly as passed.
 */
using App;
using System;
using System.Collections;
internal sealed class HtmlFilterRules
{
    /// <summary>
    /// Each list holds tag names as strings. ArrayList.Contains scans linearly and compares with
    /// string value equality, which is ordinal and case-sensitive.
    /// </summary>
    private static ArrayList blockTags;
    private static ArrayList inlineTags;
    private static ArrayList voidTags;
    private static ArrayList safeTags;
    private static ArrayList listTags;
    /// <summary>
    /// These per-parent child lists are read only by IsAllowedAttribute. firstDTagSet and tTagSet
    /// hold the same two entries, and secondDTagSet and hTagSet hold the same six.
    /// </summary>
    private static ArrayList eightLetterTagSet;
    private static ArrayList firstDTagSet;
    private static ArrayList tTagSet;
    private static ArrayList iTagSet;
    private static ArrayList bTagSet;
    private static ArrayList secondDTagSet;
    private static ArrayList fTagSet;
    private static ArrayList fiveLetterHTagSet;
    private static ArrayList hTagSet;
    private static ArrayList rTagSet;
    /// <summary>
    /// Maps each entity name to a boxed char. Hashtable keys use case-sensitive string equality, so
    /// names differing only in case, as in the upper- and lowercase letter pairs below, are
    /// separate entries.
    /// </summary>
    private static Hashtable entities;

    /// <summary>
    /// Runs once, before the first use of any static member. The Init calls only fill their own
    /// fields from StringLookup, so their order does not matter. If a StringLookup.Get call here
    /// throws, the runtime raises TypeInitializationException, and every later use of the class
    /// fails the same way.
    /// </summary>
    static HtmlFilterRules()
    {
        InitBlockTags();
        InitInlineTags();
        InitVoidTags();
        InitSafeTags();
        InitListTags();
        InitTagSets();
        InitEntities();
    }

    /// <summary>
    /// All state is static, so an instance carries nothing, and the static methods are always
    /// called on the type.
    /// </summary>
    public HtmlFilterRules() { }

    internal static bool IsSafeTag(string x)
    {
        // The argument is lowercased with the current culture before the lookup, so the result can
        // depend on the user's locale. A mixed-case name matches an entry stored in lowercase,
        // while an entry containing uppercase letters never matches. A null argument throws
        // NullReferenceException instead of returning false.
        return safeTags.Contains ((x.ToLower()));
    }


    /// <summary>
    /// Like IsBlockTag and IsVoidTag, this compares the name exactly as passed with no case
    /// folding, so a name that differs from an entry only in case returns false. IsAllowedAttribute
    /// also calls it for four of its parents.
    /// </summary>
    internal static bool IsInlineTag(string x)
    {
        return inlineTags.Contains(x);
    }


    internal static bool IsBlockTag(string x)
    {
        return blockTags.Contains(x);
    }


    internal static bool IsVoidTag(string x)
    {
        return voidTags.Contains(x);
    }

    internal static bool IsListTag(string x)
    {
        // Lowercases like IsSafeTag, so a null argument throws here too.
        return listTags.Contains(x.ToLower());
    }


    /// <summary>
    /// The first branch whose key equals parentTag settles the answer, and a null or unrecognised
    /// parent gives false. Comparisons are exact and case-sensitive. Each test calls
    /// StringLookup.Get again instead of reading a stored string, so an unmatched parent costs
    /// eleven lookups.
    /// </summary>
    internal static bool IsAllowedAttribute(string parentTag, string childTag)
    {
        if(parentTag == null)
        {
            return false;
        }

        // The first three parents require both membership in their own list and IsInlineTag. For
        // example, a child found in eightLetterTagSet but absent from inlineTags is refused.
        if(parentTag == StringLookup.Get(1635232366))
        {
            return eightLetterTagSet.Contains(childTag) && IsInlineTag(childTag);
        }

        if(parentTag == StringLookup.Get(1635232665))
        {
            return firstDTagSet.Contains(childTag) && IsInlineTag(childTag);
        }

        if(parentTag == StringLookup.Get(1635232646))
        {
            return tTagSet.Contains(childTag) && IsInlineTag(childTag);
        }

        if(parentTag == StringLookup.Get(1635231307))
        {
            // iTagSet holds only the key fetched for this parent itself, so the only accepted
            // child is one equal to the parent name.
            return iTagSet.Contains(childTag);
        }

        // This parent has no list of its own, so any tag that IsInlineTag accepts is allowed.
        if(parentTag == StringLookup.Get(1635231399))
        {
            return IsInlineTag(childTag);
        }

        // From this branch on, list membership alone decides and IsInlineTag is not consulted.
        if(parentTag == StringLookup.Get(1635231439))
        {
            return bTagSet.Contains(childTag);
        }

        if(parentTag == StringLookup.Get(1635232692))
        {
            return fTagSet.Contains(childTag);
        }

        if(parentTag == StringLookup.Get(1635232672))
        {
            return fiveLetterHTagSet.Contains(childTag);
        }

        if(parentTag == StringLookup.Get(1635231483))
        {
            return rTagSet.Contains(childTag);
        }

        // secondDTagSet and hTagSet, used by the next branch, hold the same six entries, so these
        // two parents accept the same children.
        if(parentTag == StringLookup.Get(1635231456))
        {
            return secondDTagSet.Contains(childTag);
        }

        if(parentTag == StringLookup.Get(1635232655))
        {
            return hTagSet.Contains(childTag);
        }

        // A parent that matches none of the eleven branches is refused.
        return false;
    }


    internal static bool IsEntity(string x)
    {
        // Hashtable.Contains checks keys only. A null name throws ArgumentNullException instead of
        // returning false.
        if(entities.Contains(x))
        {
                        return true;
        }

        return false;
    }

    /// <summary>
    /// Returns '\0' for an unknown name. No entry maps to '\0', so callers can treat it as the
    /// not-found result, though IsEntity gives the same answer directly.
    /// </summary>
    internal static char GetEntityChar(string x)
    {
        if(entities.Contains(x))
        {
                        // The unboxing cast holds because every value stored by InitEntities is a
                        // char.
                        return ((char)entities[x]);
        }

        return '\0';
    }



    /// <summary>
    /// IsBlockTag compares these names exactly. Two of the keys fetched here are also used as
    /// entity keys in InitEntities, and the tables are independent, so such a name counts as both.
    /// </summary>
    private static void InitBlockTags()
    {
        blockTags = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232684), StringLookup.Get(1635232724), StringLookup.Get(1635232707), StringLookup.Get(1635232717), StringLookup.Get(1635231415), StringLookup.Get(1635232767), StringLookup.Get(1635232741), StringLookup.Get(1635232531), StringLookup.Get(1635232540), StringLookup.Get(1635232523), StringLookup.Get(1635232561), StringLookup.Get(1635236607), StringLookup.Get(1635236934), StringLookup.Get(1635231423), StringLookup.Get(1635232575), StringLookup.Get(1635232549), StringLookup.Get(1635232595), StringLookup.Get(1635232607), StringLookup.Get(1635232584), StringLookup.Get(1635232624), StringLookup.Get(1635232632), StringLookup.Get(1635236168), StringLookup.Get(1635231368), StringLookup.Get(1635232615), StringLookup.Get(1635232912), StringLookup.Get(1635236682), StringLookup.Get(1635232925), StringLookup.Get(1635232907), StringLookup.Get(1635232947)
        };
    }

    /// <summary>
    /// Besides serving IsInlineTag, this list gates the first three parent branches of
    /// IsAllowedAttribute and decides every child for the fifth.
    /// </summary>
    private static void InitInlineTags()
    {
        inlineTags = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232953), StringLookup.Get(1635229964), StringLookup.Get(1635232942), StringLookup.Get(1635236668), StringLookup.Get(1635232984), StringLookup.Get(1635232665), StringLookup.Get(1635232967), StringLookup.Get(1635231407), StringLookup.Get(1635232973), StringLookup.Get(1635232646), StringLookup.Get(1635233018), StringLookup.Get(1635232993), StringLookup.Get(1635233006), StringLookup.Get(1635232791), StringLookup.Get(1635232796), StringLookup.Get(1635232773), StringLookup.Get(1635232818), StringLookup.Get(1635229953), StringLookup.Get(1635231307), StringLookup.Get(1635235690), StringLookup.Get(1635231298), StringLookup.Get(1635231399), StringLookup.Get(1635232827), StringLookup.Get(1635231445), StringLookup.Get(1635231439), StringLookup.Get(1635231456), StringLookup.Get(1635232801), StringLookup.Get(1635232692), StringLookup.Get(1635232655), StringLookup.Get(1635232672), StringLookup.Get(1635231483), StringLookup.Get(1635232848), StringLookup.Get(1635231317)
        };
    }
    /// <summary>
    /// IsSafeTag lowercases its argument before searching here. Two of these keys also appear in
    /// voidTags.
    /// </summary>
    private static void InitSafeTags()
    {
        safeTags = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232857), StringLookup.Get(1635232836), StringLookup.Get(1635232883), StringLookup.Get(1635232866), StringLookup.Get(1635231425), StringLookup.Get(1635232875), StringLookup.Get(1635233175), StringLookup.Get(1635233180), StringLookup.Get(1635233162), StringLookup.Get(1635233206), StringLookup.Get(1635228015), StringLookup.Get(1635233184), StringLookup.Get(1635233199)
        };
    }

    /// <summary>
    /// IsVoidTag compares these names exactly. The first parent key tested by IsAllowedAttribute is
    /// among them.
    /// </summary>
    private static void InitVoidTags()
    {
        voidTags = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635233243), StringLookup.Get(1635232836), StringLookup.Get(1635232883), StringLookup.Get(1635232366), StringLookup.Get(1635233220), StringLookup.Get(1635233271), StringLookup.Get(1635233254), StringLookup.Get(1635233261), StringLookup.Get(1635233054), StringLookup.Get(1635233028), StringLookup.Get(1635233079), StringLookup.Get(1635233062), StringLookup.Get(1635233107), StringLookup.Get(1635233090), StringLookup.Get(1635233103), StringLookup.Get(1635233144), StringLookup.Get(1635228314), StringLookup.Get(1635233125)
        };
    }

    /// <summary>
    /// Contains all eleven parent keys that IsAllowedAttribute tests, plus three more. IsListTag
    /// lowercases its argument before searching here.
    /// </summary>
    private static void InitListTags()
    {
        listTags = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635229964), StringLookup.Get(1635232366), StringLookup.Get(1635232665), StringLookup.Get(1635232646), StringLookup.Get(1635233254), StringLookup.Get(1635229953), StringLookup.Get(1635231307), StringLookup.Get(1635231399), StringLookup.Get(1635231439), StringLookup.Get(1635231456), StringLookup.Get(1635232692), StringLookup.Get(1635232672), StringLookup.Get(1635232655), StringLookup.Get(1635231483)
        };
    }

    /// <summary>
    /// Only Contains is ever called on these lists, so the order of their entries has no effect.
    /// Each list belongs to exactly one branch of IsAllowedAttribute.
    /// </summary>
    private static void InitTagSets()
    {
        eightLetterTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232366), StringLookup.Get(1635231483), StringLookup.Get(1635232672), StringLookup.Get(1635232692), StringLookup.Get(1635231439)
        };
        firstDTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232665), StringLookup.Get(1635232646)
        };
        // Built with Add instead of an initializer, but the result is the same two-entry list as
        // firstDTagSet.
        tTagSet = new System.Collections.ArrayList ();
        tTagSet.Add(StringLookup.Get(1635232665));
        tTagSet.Add(StringLookup.Get(1635232646));
        iTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231307)
        };
        bTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231439), StringLookup.Get(1635232672), StringLookup.Get(1635232692)
        };
        rTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635232672), StringLookup.Get(1635232692), StringLookup.Get(1635231439), StringLookup.Get(1635231483)
        };
        secondDTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231456), StringLookup.Get(1635232655), StringLookup.Get(1635231483), StringLookup.Get(1635231439), StringLookup.Get(1635232692), StringLookup.Get(1635232672)
        };
        hTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231456), StringLookup.Get(1635232655), StringLookup.Get(1635231483), StringLookup.Get(1635231439), StringLookup.Get(1635232692), StringLookup.Get(1635232672)
        };
        fiveLetterHTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231439), StringLookup.Get(1635232692)
        };
        fTagSet = new System.Collections.ArrayList ()
        {
            StringLookup.Get(1635231439), StringLookup.Get(1635232672)
        };
    }

    private static void InitEntities()
    {
        // Each assignment through the indexer adds or replaces, so if two keys produced the same
        // string, the later line would win. Every value is a single char from the Basic
        // Multilingual Plane, and none is '\0', which GetEntityChar relies on.
        entities = new System.Collections.Hashtable ();
        entities[StringLookup.Get(1635233425)] = 'Á';
        entities[StringLookup.Get(1635233410)] = 'á';
        entities[StringLookup.Get(1635233423)] = 'Â';
        entities[StringLookup.Get(1635233467)] = 'â';
        entities[StringLookup.Get(1635233447)] = '´';
        entities[StringLookup.Get(1635233491)] = 'Æ';
        entities[StringLookup.Get(1635233503)] = 'æ';
        entities[StringLookup.Get(1635233483)] = 'À';
        entities[StringLookup.Get(1635233524)] = 'à';
        entities[StringLookup.Get(1635233505)] = 'ℵ';
        entities[StringLookup.Get(1635233299)] = 'Α';
        entities[StringLookup.Get(1635233311)] = 'α';
        entities[StringLookup.Get(1635233291)] = '&';
        entities[StringLookup.Get(1635233329)] = '∧';
        entities[StringLookup.Get(1635233343)] = '∠';
        entities[StringLookup.Get(1635233317)] = 'Å';
        entities[StringLookup.Get(1635233361)] = 'å';
        entities[StringLookup.Get(1635233373)] = '≈';
        entities[StringLookup.Get(1635233353)] = 'Ã';
        entities[StringLookup.Get(1635233402)] = 'ã';
        entities[StringLookup.Get(1635233383)] = 'Ä';
        entities[StringLookup.Get(1635233682)] = 'ä';
        entities[StringLookup.Get(1635233689)] = '„';
        entities[StringLookup.Get(1635233669)] = 'Β';
        entities[StringLookup.Get(1635233712)] = 'β';
        entities[StringLookup.Get(1635233727)] = '¦';
        entities[StringLookup.Get(1635233704)] = '•';
        entities[StringLookup.Get(1635233751)] = '∩';
        entities[StringLookup.Get(1635233757)] = 'Ç';
        entities[StringLookup.Get(1635233742)] = 'ç';
        entities[StringLookup.Get(1635233787)] = '¢';
        entities[StringLookup.Get(1635233766)] = 'Χ';
        entities[StringLookup.Get(1635233772)] = 'χ';
        entities[StringLookup.Get(1635233562)] = 'ˆ';
        entities[StringLookup.Get(1635233537)] = '♣';
        entities[StringLookup.Get(1635233549)] = '≅';
        entities[StringLookup.Get(1635233592)] = '©';
        entities[StringLookup.Get(1635233575)] = '↵';
        entities[StringLookup.Get(1635233619)] = '∪';
        entities[StringLookup.Get(1635233625)] = '¤';
        entities[StringLookup.Get(1635233610)] = '†';
        entities[StringLookup.Get(1635233655)] = '‡';
        entities[StringLookup.Get(1635233632)] = '↓';
        entities[StringLookup.Get(1635233647)] = '⇓';
        entities[StringLookup.Get(1635242138)] = '°';
        entities[StringLookup.Get(1635242112)] = 'Δ';
        entities[StringLookup.Get(1635242124)] = 'δ';
        entities[StringLookup.Get(1635242168)] = '♦';
        entities[StringLookup.Get(1635242148)] = '÷';
        entities[StringLookup.Get(1635242193)] = 'É';
        entities[StringLookup.Get(1635242178)] = 'é';
        entities[StringLookup.Get(1635242191)] = 'Ê';
        entities[StringLookup.Get(1635242235)] = 'ê';
        entities[StringLookup.Get(1635242215)] = 'È';
        entities[StringLookup.Get(1635242000)] = 'è';
        entities[StringLookup.Get(1635242013)] = '∅';
        // Invisible characters are written as escapes: the em and en spaces here, and further down
        // the left-to-right mark, no-break space, right-to-left mark, soft hyphen, thin space, and
        // the zero-width joiner and non-joiner.
        entities[StringLookup.Get(1635241993)] = '\u2003';
        entities[StringLookup.Get(1635242036)] = '\u2002';
        entities[StringLookup.Get(1635242019)] = 'Ε';
        entities[StringLookup.Get(1635242029)] = 'ε';
        entities[StringLookup.Get(1635242079)] = '≡';
        entities[StringLookup.Get(1635242059)] = 'Η';
        entities[StringLookup.Get(1635242097)] = 'η';
        entities[StringLookup.Get(1635242111)] = 'Ð';
        entities[StringLookup.Get(1635242085)] = 'ð';
        entities[StringLookup.Get(1635242387)] = 'Ë';
        entities[StringLookup.Get(1635242398)] = 'ë';
        entities[StringLookup.Get(1635242373)] = '€';
        entities[StringLookup.Get(1635242416)] = '∃';
        entities[StringLookup.Get(1635242428)] = 'ƒ';
        entities[StringLookup.Get(1635242411)] = '∀';
        entities[StringLookup.Get(1635242452)] = '½';
        entities[StringLookup.Get(1635242433)] = '¼';
        entities[StringLookup.Get(1635242482)] = '¾';
        entities[StringLookup.Get(1635242495)] = '⁄';
        entities[StringLookup.Get(1635242475)] = 'Γ';
        entities[StringLookup.Get(1635242263)] = 'γ';
        entities[StringLookup.Get(1635242243)] = '≥';
        entities[StringLookup.Get(1635242248)] = '>';
        entities[StringLookup.Get(1635242289)] = '↔';
        entities[StringLookup.Get(1635242300)] = '⇔';
        entities[StringLookup.Get(1635242283)] = '♥';
        entities[StringLookup.Get(1635242324)] = '…';
        entities[StringLookup.Get(1635242305)] = 'Í';
        entities[StringLookup.Get(1635242354)] = 'í';
        entities[StringLookup.Get(1635242367)] = 'Î';
        entities[StringLookup.Get(1635242347)] = 'î';
        entities[StringLookup.Get(1635242647)] = '¡';
        entities[StringLookup.Get(1635242627)] = 'Ì';
        entities[StringLookup.Get(1635242636)] = 'ì';
        entities[StringLookup.Get(1635242681)] = 'ℑ';
        entities[StringLookup.Get(1635242661)] = '∞';
        entities[StringLookup.Get(1635242705)] = '∫';
        entities[StringLookup.Get(1635242719)] = 'Ι';
        entities[StringLookup.Get(1635242698)] = 'ι';
        entities[StringLookup.Get(1635242737)] = '¿';
        entities[StringLookup.Get(1635242722)] = '∈';
        entities[StringLookup.Get(1635242729)] = 'Ï';
        entities[StringLookup.Get(1635242516)] = 'ï';
        entities[StringLookup.Get(1635242499)] = 'Κ';
        entities[StringLookup.Get(1635242511)] = 'κ';
        entities[StringLookup.Get(1635242555)] = 'Λ';
        entities[StringLookup.Get(1635242532)] = 'λ';
        entities[StringLookup.Get(1635242577)] = '〈';
        entities[StringLookup.Get(1635242588)] = '«';
        entities[StringLookup.Get(1635242568)] = '←';
        entities[StringLookup.Get(1635242615)] = '⇐';
        entities[StringLookup.Get(1635242594)] = '⌈';
        entities[StringLookup.Get(1635242606)] = '“';
        entities[StringLookup.Get(1635242906)] = '≤';
        entities[StringLookup.Get(1635242883)] = '⌊';
        entities[StringLookup.Get(1635242892)] = '∗';
        entities[StringLookup.Get(1635242937)] = '◊';
        entities[StringLookup.Get(1635242919)] = '\u200E';
        entities[StringLookup.Get(1635242925)] = '‹';
        entities[StringLookup.Get(1635242974)] = '‘';
        entities[StringLookup.Get(1635242954)] = '<';
        entities[StringLookup.Get(1635242995)] = '¯';
        entities[StringLookup.Get(1635243006)] = '—';
        entities[StringLookup.Get(1635242986)] = 'µ';
        entities[StringLookup.Get(1635242774)] = '·';
        entities[StringLookup.Get(1635242755)] = '−';
        entities[StringLookup.Get(1635242767)] = 'Μ';
        entities[StringLookup.Get(1635242804)] = 'μ';
        entities[StringLookup.Get(1635242813)] = '∇';
        entities[StringLookup.Get(1635242793)] = '\u00A0';
        entities[StringLookup.Get(1635242836)] = '–';
        entities[StringLookup.Get(1635242816)] = '≠';
        entities[StringLookup.Get(1635242825)] = '∋';
        entities[StringLookup.Get(1635242870)] = '¬';
        entities[StringLookup.Get(1635242876)] = '∉';
        entities[StringLookup.Get(1635242856)] = '⊄';
        entities[StringLookup.Get(1635243159)] = 'Ñ';
        entities[StringLookup.Get(1635243136)] = 'ñ';
        entities[StringLookup.Get(1635243149)] = 'Ν';
        entities[StringLookup.Get(1635243194)] = 'ν';
        entities[StringLookup.Get(1635243171)] = 'Ó';
        entities[StringLookup.Get(1635243180)] = 'ô';
        entities[StringLookup.Get(1635243224)] = 'Œ';
        entities[StringLookup.Get(1635243204)] = 'œ';
        entities[StringLookup.Get(1635243248)] = 'Ò';
        entities[StringLookup.Get(1635243261)] = 'ò';
        entities[StringLookup.Get(1635243246)] = '‾';
        entities[StringLookup.Get(1635243034)] = 'Ω';
        entities[StringLookup.Get(1635243014)] = 'ω';
        entities[StringLookup.Get(1635243058)] = 'Ο';
        entities[StringLookup.Get(1635243068)] = 'ο';
        entities[StringLookup.Get(1635243054)] = '⊕';
        entities[StringLookup.Get(1635243098)] = '∨';
        entities[StringLookup.Get(1635243075)] = 'ª';
        entities[StringLookup.Get(1635243086)] = 'º';
        entities[StringLookup.Get(1635243125)] = 'Ø';
        entities[StringLookup.Get(1635243110)] = 'ø';
        entities[StringLookup.Get(1635243411)] = 'Õ';
        entities[StringLookup.Get(1635243420)] = 'õ';
        entities[StringLookup.Get(1635243401)] = '⊗';
        entities[StringLookup.Get(1635243450)] = 'Ö';
        entities[StringLookup.Get(1635243425)] = 'ö';
        entities[StringLookup.Get(1635243436)] = '¶';
        entities[StringLookup.Get(1635243483)] = '∂';
        entities[StringLookup.Get(1635243462)] = '‰';
        entities[StringLookup.Get(1635243507)] = '⊥';
        entities[StringLookup.Get(1635243518)] = 'Φ';
        entities[StringLookup.Get(1635243492)] = 'φ';
        entities[StringLookup.Get(1635243282)] = 'π';
        entities[StringLookup.Get(1635243291)] = 'ϖ';
        entities[StringLookup.Get(1635243265)] = '±';
        entities[StringLookup.Get(1635243314)] = '£';
        entities[StringLookup.Get(1635243326)] = '′';
        entities[StringLookup.Get(1635243306)] = '″';
        entities[StringLookup.Get(1635243350)] = '∏';
        entities[StringLookup.Get(1635243357)] = '∝';
        entities[StringLookup.Get(1635243336)] = 'Ψ';
        entities[StringLookup.Get(1635243382)] = 'ψ';
        entities[StringLookup.Get(1635243388)] = '"';
        entities[StringLookup.Get(1635243371)] = '√';
        entities[StringLookup.Get(1635243671)] = '〉';
        entities[StringLookup.Get(1635243650)] = '»';
        entities[StringLookup.Get(1635243662)] = '→';
        entities[StringLookup.Get(1635243701)] = '⇒';
        entities[StringLookup.Get(1635243680)] = '⌉';
        entities[StringLookup.Get(1635243692)] = '”';
        entities[StringLookup.Get(1635243736)] = 'ℜ';
        entities[StringLookup.Get(1635243719)] = '®';
        entities[StringLookup.Get(1635243725)] = '⌋';
        entities[StringLookup.Get(1635243774)] = 'Ρ';
        entities[StringLookup.Get(1635243748)] = 'ρ';
        entities[StringLookup.Get(1635243538)] = '\u200F';
        entities[StringLookup.Get(1635243544)] = '›';
        entities[StringLookup.Get(1635243525)] = '’';
        entities[StringLookup.Get(1635243569)] = '‚';
        entities[StringLookup.Get(1635243581)] = 'Š';
        entities[StringLookup.Get(1635243566)] = 'š';
        entities[StringLookup.Get(1635243611)] = '⋅';
        entities[StringLookup.Get(1635243590)] = '§';
        entities[StringLookup.Get(1635243597)] = '\u00AD';
        entities[StringLookup.Get(1635243643)] = 'Σ';
        entities[StringLookup.Get(1635243623)] = 'σ';
        entities[StringLookup.Get(1635243923)] = 'ς';
        entities[StringLookup.Get(1635243932)] = '∼';
        entities[StringLookup.Get(1635243914)] = '♠';
        // This key, and the one mapped to '⊃' below, are the same keys that InitBlockTags places
        // in blockTags. Both IsBlockTag and IsEntity therefore accept those names.
        entities[StringLookup.Get(1635236682)] = '⊂';
        entities[StringLookup.Get(1635243959)] = '⊆';
        entities[StringLookup.Get(1635243938)] = '∑';
        entities[StringLookup.Get(1635232925)] = '⊃';
        entities[StringLookup.Get(1635243944)] = '¹';
        entities[StringLookup.Get(1635243991)] = '²';
        entities[StringLookup.Get(1635243970)] = '³';
        entities[StringLookup.Get(1635243977)] = '⊇';
        entities[StringLookup.Get(1635244020)] = 'ß';
        entities[StringLookup.Get(1635244000)] = 'Τ';
        entities[StringLookup.Get(1635244014)] = 'τ';
        entities[StringLookup.Get(1635243796)] = '∴';
        entities[StringLookup.Get(1635243777)] = 'Θ';
        entities[StringLookup.Get(1635243789)] = 'θ';
        entities[StringLookup.Get(1635243833)] = 'ϑ';
        entities[StringLookup.Get(1635243816)] = '\u2009';
        entities[StringLookup.Get(1635243861)] = 'Þ';
        entities[StringLookup.Get(1635243841)] = 'þ';
        entities[StringLookup.Get(1635243853)] = '˜';
        entities[StringLookup.Get(1635243897)] = '×';
        entities[StringLookup.Get(1635243877)] = '™';
        entities[StringLookup.Get(1635244177)] = 'Ú';
        entities[StringLookup.Get(1635244162)] = 'ú';
        entities[StringLookup.Get(1635244175)] = '↑';
        entities[StringLookup.Get(1635244218)] = '⇑';
        entities[StringLookup.Get(1635244193)] = 'Û';
        entities[StringLookup.Get(1635244205)] = 'û';
        entities[StringLookup.Get(1635244249)] = 'Ù';
        entities[StringLookup.Get(1635244234)] = 'ù';
        entities[StringLookup.Get(1635244279)] = '¨';
        entities[StringLookup.Get(1635244285)] = 'ϒ';
        entities[StringLookup.Get(1635244265)] = 'Υ';
        entities[StringLookup.Get(1635244059)] = 'υ';
        entities[StringLookup.Get(1635244037)] = 'Ü';
        entities[StringLookup.Get(1635244080)] = 'ü';
        entities[StringLookup.Get(1635244095)] = '℘';
        entities[StringLookup.Get(1635244072)] = 'Ξ';
        entities[StringLookup.Get(1635244113)] = 'ξ';
        entities[StringLookup.Get(1635244126)] = 'Ý';
        entities[StringLookup.Get(1635244107)] = 'ý';
        entities[StringLookup.Get(1635244148)] = '¥';
        entities[StringLookup.Get(1635244130)] = 'Ÿ';
        entities[StringLookup.Get(1635244137)] = 'ÿ';
        entities[StringLookup.Get(1635244436)] = 'Ζ';
        entities[StringLookup.Get(1635244419)] = 'ζ';
        entities[StringLookup.Get(1635244430)] = '\u200D';
        entities[StringLookup.Get(1635244468)] = '\u200C';
    }
}
