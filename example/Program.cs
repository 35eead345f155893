// Parses the rule script named on the command line with Module1's Tokenizer, EisenParser and
// ParseRuleSet, and prints every rule, its max depth and its actions. A parse error prints its
// message and exits with 1.
internal static unsafe class Program {
    private static int Main(string[] args) {
        if (args.Length != 1)
        {
            System.Console.Error.WriteLine("usage: mono Module1.Example.exe SCRIPT");
            return 2;
        }
        QString script;
        // The whole file becomes a QString through its Latin-1 bytes; the finally block destroys
        // it on every path out of the try.
        Module1.ConstructStringFromManaged(&script, System.IO.File.ReadAllText(args[0]));
        // The parser keeps the tokenizer's address in four bytes, so it lives on the native heap.
        StructureSynth.Parser.Tokenizer* tokenizer = (StructureSynth.Parser.Tokenizer*)Module1.@new(8u);
        StructureSynth.Parser.EisenParser parser;
        try {
            // The tokenizer splits the entire script here, so an unexpected character fails at
            // this call, before any parsing.
            Module1.ConstructTokenizer(tokenizer, &script);
            Module1.ConstructParser(&parser, tokenizer);
            StructureSynth.Model.RuleSet* ruleSet = Module1.ParseRuleSet(&parser);
            // The rule set is read as a list of rule pointers at offset 0, plus one more rule
            // pointer at offset 4 that is printed first.
            PrintRule("(outside any rule)", (StructureSynth.Model.Rule*)(*(int*)((byte*)ruleSet + 4)));
            QListData* rules = (QListData*)ruleSet;
            for (int i = 0; i < Module1.ListSize(rules); i++)
            {
                StructureSynth.Model.Rule* rule = (StructureSynth.Model.Rule*)(*(int*)Module1.ListAt(rules, i));
                PrintRule("rule " + Module1.ToManagedString((QString*)((byte*)rule + 4)), rule);
            }
        } catch (System.Runtime.InteropServices.SEHException e) {
            // Tokenizer and parser errors both arrive as SEHException, with messages such as
            // "Expected '{', found 'x' at position 7."
            System.Console.Error.WriteLine(e.Message);
            return 1;
        } finally {
            Module1.DestroyString(&script);
        }
        return 0;
    }

    private static void PrintRule(string title, StructureSynth.Model.Rule* rule) {
        int maxDepth = Module1.GetMaxDepth(rule);
        // A max depth of -1 means none, so only the title prints; a depth of 10 gives "rule R (max
        // depth 10)".
        System.Console.WriteLine(title + (maxDepth == -1 ? "" : " (max depth " + maxDepth + ")"));
        QListData* actions = (QListData*)((byte*)rule + 12);
        for (int i = 0; i < Module1.ListSize(actions); i++)
        {
            // Each action holds its loop list at offset 0 and, at 4, a pointer to a Rule whose
            // name sits at its offset 4.
            byte* action = (byte*)(*(int*)Module1.ListAt(actions, i));
            System.Text.StringBuilder line = new System.Text.StringBuilder("  ");
            QListData* loops = (QListData*)action;
            for (int j = 0; j < Module1.ListSize(loops); j++)
            {
                byte* loop = (byte*)(*(int*)Module1.ListAt(loops, j));
                float* m = (float*)(loop + 4);
                // m[16] is the added hue and m[17] to m[19] the multiplied factors; the hue prints
                // 0.5 as "+0.5" and zero as "+0".
                line.AppendFormat(System.Globalization.CultureInfo.InvariantCulture,
                    "{0} * {{ move ({1}, {2}, {3}) hue {4:+0.###;-0.###;+0} saturation x{5} value x{6} alpha x{7} }} ",
                    *(int*)loop, m[12], m[13], m[14], m[16], m[17], m[18], m[19]);
            }
            // A count-3 identity loop calling R prints "  3 * { move (0, 0, 0) hue +0 saturation
            // x1 value x1 alpha x1 } -> R".
            line.Append("-> " + Module1.ToManagedString((QString*)(*(int*)(action + 4) + 4)));
            System.Console.WriteLine(line);
        }
    }
}
