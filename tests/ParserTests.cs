/*
 * Parses small scripts and inspects the resulting rule set by reading fixed offsets in the native
 * objects through raw pointers. Parse owns the temporary string, tokenizer and parser and releases
 * them in finally blocks, handing back only the rule set. Other tests check the tokenizer's number
 * symbols and the messages raised for malformed scripts.
 */
using StructureSynth.Model;
using StructureSynth.Parser;
using Xunit;

public unsafe class ParserTests {
    /// <summary>
    /// List entries are read as ints and turned back into pointers through uint, so these helpers
    /// only hold where addresses fit in 32 bits.
    /// </summary>
    static int At(void* list, int i) => *(int*)Module1.ListAt((QListData*)list, i);
    static int Size(void* list) => Module1.ListSize((QListData*)list);
    /// <summary>
    /// A rule's name string sits 4 bytes into the object whose address is passed as an int.
    /// </summary>
    static string Name(int rule) => Module1.ToManagedString((QString*)((byte*)(uint)rule + 4));

    static RuleSet* Parse(string script) {
        QString text;
        Module1.ConstructStringFromManaged(&text, script);
        Tokenizer* tokenizer = (Tokenizer*)Module1.@new(8u);
        try {
            Module1.ConstructTokenizer(tokenizer, &text);
        } finally {
            // The source string is released once the tokenizer is built, even if construction
            // throws.
            Module1.DestroyString(&text);
        }
        EisenParser parser;
        Module1.ConstructParser(&parser, tokenizer);
        try {
            return Module1.ParseRuleSet(&parser);
        } finally {
            // The parser is destroyed before the tokenizer it was given, on success and on a parse
            // error alike.
            Module1.DestroyParser(&parser);
            Module1.DestroyTokenizer(tokenizer);
        }
    }

    [Fact]
    public void ParsesRulesLoopsAndComposedTransformations() {
        RuleSet* ruleSet = Parse(@"
            // the start
            3 * { x 1 y 2 } 2 * { hue 30 saturation 0.5 } spiral
            rule spiral maxdepth 10 {
                { z -1.5 x 2 alpha 0.5 } box /* a comment { x } */
            }
            rule box { cube }");
        // Only the two named rules are in this list; the top-level actions are reached through a
        // separate field.
        Assert.Equal(2, Size(ruleSet));
        int spiral = At(ruleSet, 0), box = At(ruleSet, 1);
        Assert.Equal(new[] { "spiral", "box" }, new[] { Name(spiral), Name(box) });
        Assert.Equal(10, Module1.GetMaxDepth((Rule*)spiral));
        // A rule without maxdepth reports -1.
        Assert.Equal(-1, Module1.GetMaxDepth((Rule*)box));

        // The field at offset 4 points to the unnamed top rule, whose action list is at offset 12
        // as for named rules.
        byte* top = (byte*)(uint)*(int*)((byte*)ruleSet + 4);
        Assert.Equal("", Name((int)top));
        Assert.Equal(1, Size(top + 12));
        byte* action = (byte*)(uint)At(top + 12, 0);
        Assert.Equal("spiral", Name(*(int*)(action + 4)));
        // The action's own list holds one loop per 'n * { }' block, two here.
        Assert.Equal(2, Size(action));
        float* first = (float*)((uint)At(action, 0) + 4), second = (float*)((uint)At(action, 1) + 4);
        // The int just before each loop's transform floats is its repeat count, 3 for the first
        // block.
        Assert.Equal(3, *((int*)first - 1));
        // Floats 12 to 14 hold the translation, so x 1 y 2 gives (1,2,0).
        Assert.Equal(new[] { 1f, 2f, 0f }, new[] { first[12], first[13], first[14] });
        Assert.Equal(2, *((int*)second - 1));
        // Floats 16 to 19 hold the colour changes: hue 30 and saturation 0.5 as written, the two
        // unset values at 1.
        Assert.Equal(new[] { 30f, 0.5f, 1f, 1f }, new[] { second[16], second[17], second[18], second[19] });

        // A transforms block without '*' is a loop of 1; z then x compose into one translation.
        action = (byte*)(uint)At((byte*)(uint)spiral + 12, 0);
        Assert.Equal("box", Name(*(int*)(action + 4)));
        float* loop = (float*)((uint)At(action, 0) + 4);
        Assert.Equal(1, *((int*)loop - 1));
        Assert.Equal(new[] { 2f, 0f, -1.5f, 0.5f }, new[] { loop[12], loop[13], loop[14], loop[19] });
        // The box rule holds a single action naming cube.
        Assert.Equal("cube", Name(*(int*)((uint)At((byte*)(uint)box + 12, 0) + 4)));
    }

    [Fact]
    public void NumbersAreKeptInBothForms() {
        QString text;
        Module1.ConstructStringFromManaged(&text, "7 -2.5 3000000000");
        Tokenizer* tokenizer = (Tokenizer*)Module1.@new(8u);
        Module1.ConstructTokenizer(tokenizer, &text);
        byte* seven = (byte*)(uint)At(tokenizer, 0), fraction = (byte*)(uint)At(tokenizer, 1);
        // Byte 20 is 1 only for the int-sized 7, offset 16 holds the int value, and offset 4 the
        // text position: 7 at 0, -2.5 at 2.
        Assert.Equal(new object[] { 1, 7, 7.0, 0, 2 }, new object[] { (int)seven[20], *(int*)(seven + 16), Module1.GetNumerical((Symbol*)seven), *(int*)(seven + 4), *(int*)(fraction + 4) });
        // The int field of -2.5 holds -2, its value cut toward zero.
        Assert.Equal(new object[] { 0, -2.5, -2 }, new object[] { (int)fraction[20], Module1.GetNumerical((Symbol*)fraction), *(int*)(fraction + 16) });
        // An integer too large for an int is kept as the double alone.
        byte* large = (byte*)(uint)At(tokenizer, 2);
        Assert.Equal(new object[] { 0, 3e9 }, new object[] { (int)large[20], Module1.GetNumerical((Symbol*)large) });
        // An End symbol follows the three numbers; its type is read at offset 28.
        Assert.Equal((int)Symbol.SymbolType.End, *(int*)((uint)At(tokenizer, 3) + 28));
        Module1.DestroyTokenizer(tokenizer);
        Module1.DestroyString(&text);
    }

    [Theory]
    [InlineData("rule r { x", "Expected a rule name, found '' at position 10.")]
    [InlineData("{ x 1 y foo } r", "Expected a number, found 'foo' at position 8.")]
    [InlineData("1.5 * { x 1 } r", "Expected an integer, found '1.5' at position 0.")]
    [InlineData("{ spin 1 } r", "Expected a transformation, found 'spin' at position 2.")]
    [InlineData("r # q", "Unexpected character '#' at position 2.")]
    public void ABrokenScriptRaisesTheParseError(string script, string message) {
        // Errors surface as SEH exceptions carrying the parser's text, with positions counted from
        // 0; position 10 is the end of 'rule r { x', where an empty token is found.
        var error = Assert.Throws<System.Runtime.InteropServices.SEHException>(() => Parse(script));
        Assert.Equal(message, error.Message);
    }
}
