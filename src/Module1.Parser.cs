// The parser of rule scripts: the Tokenizer and EisenParser constructors, the Tokenizer's
// GetNextSymbol, the parser's ReadNextSymbol and ParseScript. The grammar that ParseScript parses:
//     ruleset    := { rule | action } End
//     rule       := "rule" NAME [ "maxdepth" INT ] "{" { action } "}"
//     action     := { INT "*" transforms } [ transforms ] NAME
//     transforms := "{" { ("x" | "y" | "z" | "hue" | "saturation" | "value" | "alpha") NUMBER } "}"
internal partial class Module1 {
    /// <summary>
    /// Splits the script into symbols, each with its text and position, and an End symbol last.
    /// White space and // and /* */ comments are skipped. A number is an optional '-', digits and an
    /// optional fraction, kept as a double at 8 and an int at 16, with isInteger at 20 when it has
    /// no '.' and fits an int. A word is letters, digits and '_'; "rule" is the Rule symbol. A
    /// character that begins no token raises the parse error.
    /// </summary>
    internal static unsafe StructureSynth.Parser.Tokenizer* ConstructTokenizer(StructureSynth.Parser.Tokenizer* a, QString* input) {
        ConstructList(((QListData*)a));
        (*(((System.Int32*)(((byte*)a) + 4)))) = 0;
        System.Char* text = (System.Char*)StringUtf16(input);
        System.Int32 length = StringLength(input);
        System.Int32 position = 0;
        StructureSynth.Parser.Symbol.SymbolType type;
        do {
            position = SkipSpaceAndComments(text, length, position);
            System.Int32 start = position;
            System.Boolean isInteger = true;
            if (position == length)
            {
                type = StructureSynth.Parser.Symbol.SymbolType.End;
            }
            else if (text[position] == '{' || text[position] == '}' || text[position] == '*')
            {
                type = text[position] == '{' ? StructureSynth.Parser.Symbol.SymbolType.LeftBracket : text[position] == '}' ? StructureSynth.Parser.Symbol.SymbolType.RightBracket : StructureSynth.Parser.Symbol.SymbolType.Multiply;
                position = position + 1;
            }
            else if (System.Char.IsDigit(text[position]) || text[position] == '-' && position + 1 < length && System.Char.IsDigit(text[position + 1]))
            {
                type = StructureSynth.Parser.Symbol.SymbolType.Number;
                do {
                    position = position + 1;
                } while (position < length && System.Char.IsDigit(text[position]));
                if (position < length && text[position] == '.')
                {
                    isInteger = false;
                    do {
                        position = position + 1;
                    } while (position < length && System.Char.IsDigit(text[position]));
                }
            }
            else if (IsWordCharacter(text[position]))
            {
                do {
                    position = position + 1;
                } while (position < length && IsWordCharacter(text[position]));
                type = new System.String(text, start, position - start) == "rule" ? StructureSynth.Parser.Symbol.SymbolType.Rule : StructureSynth.Parser.Symbol.SymbolType.UserString;
            }
            else
            {
                DestroyTokenizer(a);
                throw new System.Runtime.InteropServices.SEHException("Unexpected character '" + text[position] + "' at position " + position + ".");
            }
            System.String symbolText = new System.String(text, start, position - start);
            StructureSynth.Parser.Symbol symbol = default;
            ConstructStringFromManaged(((QString*)(&symbol)), symbolText);
            (*(((System.Int32*)(((byte*)&symbol) + 4)))) = start;
            (*(((System.Int32*)(((byte*)&symbol) + 28)))) = (System.Int32)type;
            if (type == StructureSynth.Parser.Symbol.SymbolType.Number)
            {
                System.Double value = System.Double.Parse(symbolText, System.Globalization.CultureInfo.InvariantCulture);
                (*(((System.Double*)(((byte*)&symbol) + 8)))) = value;
                (*(((System.Int32*)(((byte*)&symbol) + 16)))) = (System.Int32)value;
                (*(((System.Byte*)(((byte*)&symbol) + 20)))) = isInteger && value >= System.Int32.MinValue && value <= System.Int32.MaxValue ? (System.Byte)1 : (System.Byte)0;
            }
            try {
                AppendSymbol(((SymbolList*)a), &symbol);
            } finally {
                DestroySymbol(&symbol);
            }
        } while (type != StructureSynth.Parser.Symbol.SymbolType.End);
        return a;
    }

    internal static System.Boolean IsWordCharacter(System.Char c) {
        return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '_';
    }

    /// <summary>
    /// Returns the position of the first character from position on that is neither white space
    /// nor part of a comment. An unclosed /* comment runs to the end of the script.
    /// </summary>
    internal static unsafe System.Int32 SkipSpaceAndComments(System.Char* text, System.Int32 length, System.Int32 position) {
        while (position < length)
        {
            if (System.Char.IsWhiteSpace(text[position]))
            {
                position = position + 1;
            }
            else if (text[position] == '/' && position + 1 < length && text[position + 1] == '/')
            {
                while (position < length && text[position] != '\n')
                {
                    position = position + 1;
                }
            }
            else if (text[position] == '/' && position + 1 < length && text[position + 1] == '*')
            {
                position = position + 2;
                while (position < length && !(text[position] == '*' && position + 1 < length && text[position + 1] == '/'))
                {
                    position = position + 1;
                }
                position = System.Math.Min(position + 2, length);
            }
            else
            {
                break;
            }
        }
        return position;
    }

    /// <summary>
    /// The symbol at the tokenizer's index, which then moves on; once only the End symbol is left,
    /// it is returned every time.
    /// </summary>
    internal static unsafe StructureSynth.Parser.Symbol* GetNextSymbol(StructureSynth.Parser.Tokenizer* a) {
        System.Int32 index = (*(((System.Int32*)(((byte*)a) + 4))));
        if (index < ListSize(((QListData*)a)) - 1)
        {
            (*(((System.Int32*)(((byte*)a) + 4)))) = index + 1;
        }
        return (StructureSynth.Parser.Symbol*)(*(((System.Int32*)(ListAt(((QListData*)a), index)))));
    }

    /// <summary>
    /// The parser over tokenizer t, its current symbol the first of the script.
    /// </summary>
    internal static unsafe StructureSynth.Parser.EisenParser* ConstructParser(StructureSynth.Parser.EisenParser* a, StructureSynth.Parser.Tokenizer* t) {
        (*a) = default;
        ConstructStringFromManaged(((QString*)a), "");
        (*(((System.Int32*)(((byte*)a) + 32)))) = (System.Int32)t;
        ReadNextSymbol(a);
        return a;
    }

    /// <summary>
    /// The current symbol becomes the tokenizer's next one.
    /// </summary>
    internal static unsafe void ReadNextSymbol(StructureSynth.Parser.EisenParser* a) {
        StructureSynth.Parser.Symbol* next = GetNextSymbol((StructureSynth.Parser.Tokenizer*)(*(((System.Int32*)(((byte*)a) + 32)))));
        AssignString(((QString*)a), ((QString*)next));
        System.Buffer.MemoryCopy(((byte*)next) + 4, ((byte*)a) + 4, 28, 28);
    }

    /// <summary>
    /// Parses a whole rule set: each rule a CustomRule in the rules at 0, and the actions outside
    /// any rule on the CustomRule with an empty name at 4.
    /// </summary>
    internal static unsafe StructureSynth.Model.RuleSet* ParseScript(StructureSynth.Parser.EisenParser* a) {
        StructureSynth.Model.RuleSet* ruleSet = (StructureSynth.Model.RuleSet*)@new(8u);
        ConstructList(((QListData*)ruleSet));
        QString name;
        ConstructStringFromManaged(&name, "");
        (*(((System.Int32*)(((byte*)ruleSet) + 4)))) = (System.Int32)CreateCustomRule(&name);
        DestroyString(&name);
        while (!Accept(a, StructureSynth.Parser.Symbol.SymbolType.End))
        {
            if (Accept(a, StructureSynth.Parser.Symbol.SymbolType.Rule))
            {
                StructureSynth.Model.Rule* rule = ParseRule(a);
                AppendRulePointer(((RuleList*)ruleSet), &rule);
            }
            else
            {
                ParseAction(a, (StructureSynth.Model.CustomRule*)(*(((System.Int32*)(((byte*)ruleSet) + 4)))));
            }
        }
        return ruleSet;
    }

    /// <summary>
    /// A rule after its "rule" keyword: NAME [ "maxdepth" INT ] "{" { action } "}".
    /// </summary>
    internal static unsafe StructureSynth.Model.Rule* ParseRule(StructureSynth.Parser.EisenParser* a) {
        if ((*(((System.Int32*)(((byte*)a) + 28)))) != (System.Int32)StructureSynth.Parser.Symbol.SymbolType.UserString)
        {
            RaiseParseError(a, "a rule name");
        }
        StructureSynth.Model.CustomRule* rule = CreateCustomRule(((QString*)a));
        ReadNextSymbol(a);
        if ((*(((System.Int32*)(((byte*)a) + 28)))) == (System.Int32)StructureSynth.Parser.Symbol.SymbolType.UserString && ToManagedString(((QString*)a)) == "maxdepth")
        {
            ReadNextSymbol(a);
            SetMaxDepth(((StructureSynth.Model.Rule*)rule), ParseInteger(a));
        }
        Expect(a, StructureSynth.Parser.Symbol.SymbolType.LeftBracket, "'{'");
        while (!Accept(a, StructureSynth.Parser.Symbol.SymbolType.RightBracket))
        {
            ParseAction(a, rule);
        }
        return (StructureSynth.Model.Rule*)rule;
    }

    /// <summary>
    /// An action, appended to the rule's actions at 12: its loops, then a new Rule that holds the
    /// name of the rule it calls.
    /// </summary>
    internal static unsafe void ParseAction(StructureSynth.Parser.EisenParser* a, StructureSynth.Model.CustomRule* owner) {
        StructureSynth.Model.Action action = default;
        ConstructList(((QListData*)(&action)));
        try {
            StructureSynth.Model.TransformationLoop loop;
            while ((*(((System.Int32*)(((byte*)a) + 28)))) == (System.Int32)StructureSynth.Parser.Symbol.SymbolType.Number)
            {
                (*(((System.Int32*)(&loop)))) = ParseInteger(a);
                Expect(a, StructureSynth.Parser.Symbol.SymbolType.Multiply, "'*'");
                ParseTransformation(a, ((StructureSynth.Model.Transformation*)(((byte*)&loop) + 4)));
                AppendLoop(((LoopList*)(&action)), &loop);
            }
            if ((*(((System.Int32*)(((byte*)a) + 28)))) == (System.Int32)StructureSynth.Parser.Symbol.SymbolType.LeftBracket)
            {
                (*(((System.Int32*)(&loop)))) = 1;
                ParseTransformation(a, ((StructureSynth.Model.Transformation*)(((byte*)&loop) + 4)));
                AppendLoop(((LoopList*)(&action)), &loop);
            }
            if ((*(((System.Int32*)(((byte*)a) + 28)))) != (System.Int32)StructureSynth.Parser.Symbol.SymbolType.UserString)
            {
                RaiseParseError(a, "a rule name");
            }
            (*(((System.Int32*)(((byte*)&action) + 4)))) = (System.Int32)CreateRule(((QString*)a));
            ReadNextSymbol(a);
            AppendAction(((ActionList*)(((byte*)owner) + 12)), &action);
        } finally {
            DestroyAction(&action);
        }
    }

    /// <summary>
    /// "{" { NAME NUMBER } "}", composed left to right from the identity: x, y and z as
    /// translations, hue added, and saturation, value and alpha multiplied.
    /// </summary>
    internal static unsafe void ParseTransformation(StructureSynth.Parser.EisenParser* a, StructureSynth.Model.Transformation* result) {
        Expect(a, StructureSynth.Parser.Symbol.SymbolType.LeftBracket, "'{'");
        ConstructTransformation(result);
        while ((*(((System.Int32*)(((byte*)a) + 28)))) == (System.Int32)StructureSynth.Parser.Symbol.SymbolType.UserString)
        {
            System.String name = ToManagedString(((QString*)a));
            if (name != "x" && name != "y" && name != "z" && name != "hue" && name != "saturation" && name != "value" && name != "alpha")
            {
                RaiseParseError(a, "a transformation");
            }
            ReadNextSymbol(a);
            if ((*(((System.Int32*)(((byte*)a) + 28)))) != (System.Int32)StructureSynth.Parser.Symbol.SymbolType.Number)
            {
                RaiseParseError(a, "a number");
            }
            System.Double value = GetNumerical(((StructureSynth.Parser.Symbol*)a));
            ReadNextSymbol(a);
            StructureSynth.Model.Transformation step;
            if (name == "x")
            {
                CreateTranslateX(&step, value);
            }
            else if (name == "y")
            {
                CreateTranslateY(&step, value);
            }
            else if (name == "z")
            {
                CreateTranslateZ(&step, value);
            }
            else
            {
                CreateHsv(&step, name == "hue" ? (System.Single)value : 0f, name == "saturation" ? (System.Single)value : 1f, name == "value" ? (System.Single)value : 1f, name == "alpha" ? (System.Single)value : 1f);
            }
            ComposeTransformations(result, &step);
        }
        Expect(a, StructureSynth.Parser.Symbol.SymbolType.RightBracket, "'}'");
    }

    /// <summary>
    /// a becomes a followed by b: the matrices multiplied, the hues added, the other three factors
    /// multiplied.
    /// </summary>
    internal static unsafe void ComposeTransformations(StructureSynth.Model.Transformation* a, StructureSynth.Model.Transformation* b) {
        SyntopiaCore.Math.Matrix4 product;
        MultiplyMatrices(((SyntopiaCore.Math.Matrix4*)a), &product, ((SyntopiaCore.Math.Matrix4*)b));
        (*((SyntopiaCore.Math.Matrix4*)a)) = product;
        (*(((System.Single*)(((byte*)a) + 64)))) = (*(((System.Single*)(((byte*)a) + 64)))) + (*(((System.Single*)(((byte*)b) + 64))));
        (*(((System.Single*)(((byte*)a) + 68)))) = (*(((System.Single*)(((byte*)a) + 68)))) * (*(((System.Single*)(((byte*)b) + 68))));
        (*(((System.Single*)(((byte*)a) + 72)))) = (*(((System.Single*)(((byte*)a) + 72)))) * (*(((System.Single*)(((byte*)b) + 72))));
        (*(((System.Single*)(((byte*)a) + 76)))) = (*(((System.Single*)(((byte*)a) + 76)))) * (*(((System.Single*)(((byte*)b) + 76))));
    }

    /// <summary>
    /// Same pattern as AppendAction, with an 84-byte TransformationLoop copy.
    /// </summary>
    internal static unsafe void AppendLoop(LoopList* a, StructureSynth.Model.TransformationLoop* t) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            DetachLoopList(a);
        }
        LoopList.Node* node = ((LoopList.Node*)ListAppend(((QListData*)a)));
        StructureSynth.Model.TransformationLoop* copy = ((StructureSynth.Model.TransformationLoop*)@new(84u));
        if (copy != null)
        {
            (*copy) = (*t);
        }
        (*(((System.Int32*)(node)))) = (System.Int32)copy;
    }

    /// <summary>
    /// A Rule (12 bytes) with the given name and no max depth (-1).
    /// </summary>
    internal static unsafe StructureSynth.Model.Rule* CreateRule(QString* name) {
        StructureSynth.Model.Rule* rule = (StructureSynth.Model.Rule*)@new(12u);
        (*(((System.Int32*)(rule)))) = 0;
        ConstructString(((QString*)(((byte*)rule) + 4)), name);
        SetMaxDepth(rule, -1);
        return rule;
    }

    /// <summary>
    /// A CustomRule (16 bytes): a Rule with an empty list of actions at 12.
    /// </summary>
    internal static unsafe StructureSynth.Model.CustomRule* CreateCustomRule(QString* name) {
        StructureSynth.Model.CustomRule* rule = (StructureSynth.Model.CustomRule*)@new(16u);
        (*(((System.Int32*)(rule)))) = 0;
        ConstructString(((QString*)(((byte*)rule) + 4)), name);
        SetMaxDepth(((StructureSynth.Model.Rule*)rule), -1);
        ConstructList(((QListData*)(((byte*)rule) + 12)));
        return rule;
    }

    /// <summary>
    /// The current symbol's value, which must be an integer; the parser moves on.
    /// </summary>
    internal static unsafe System.Int32 ParseInteger(StructureSynth.Parser.EisenParser* a) {
        if ((*(((System.Int32*)(((byte*)a) + 28)))) != (System.Int32)StructureSynth.Parser.Symbol.SymbolType.Number || (*(((System.Byte*)(((byte*)a) + 20)))) == 0)
        {
            RaiseParseError(a, "an integer");
        }
        System.Int32 value = (System.Int32)GetNumerical(((StructureSynth.Parser.Symbol*)a));
        ReadNextSymbol(a);
        return value;
    }

    internal static unsafe void Expect(StructureSynth.Parser.EisenParser* a, StructureSynth.Parser.Symbol.SymbolType st, System.String expected) {
        if (!Accept(a, st))
        {
            RaiseParseError(a, expected);
        }
    }

    /// <summary>
    /// A native ParseError reaches managed code as an SEHException; its message names what was
    /// expected, the symbol found and its position.
    /// </summary>
    internal static unsafe void RaiseParseError(StructureSynth.Parser.EisenParser* a, System.String expected) {
        throw new System.Runtime.InteropServices.SEHException("Expected " + expected + ", found '" + ToManagedString(((QString*)a)) + "' at position " + (*(((System.Int32*)(((byte*)a) + 4)))) + ".");
    }

    /// <summary>
    /// A QString of the Latin-1 text of s.
    /// </summary>
    internal static unsafe QString* ConstructStringFromManaged(QString* a, System.String s) {
        System.Byte[] bytes = System.Text.Encoding.GetEncoding(28591).GetBytes(s);
        fixed (System.Byte* text = bytes)
        {
            return StringFromAscii(a, ((sbyte*)text), s.Length);
        }
    }

    internal static unsafe System.String ToManagedString(QString* a) {
        return new System.String(((System.Char*)StringUtf16(a)), 0, StringLength(a));
    }
}
