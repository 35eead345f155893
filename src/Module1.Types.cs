// Shells of the native types that Module1.cs reaches through pointers, as a C++/CLI compiler emits
// a native type: only the size is known to managed code, and fields are read and written by offset.

namespace CrtImplementationDetails {
    internal struct Progress {
        internal enum State {
            NotStarted,
            Started,
            Finished
        }
    }

    /// <summary>
    /// A GCHandle's Int32 value.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct ObjectHandle { }

    /// <summary>
    /// The handle of the message of the load step being run.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal class ThisModule { }

    internal class ModuleLoadException : System.Exception {
        /// <summary>
        /// The exception raised while cleaning up after the inner one, or null.
        /// </summary>
        internal readonly System.Exception NestedException;

        internal ModuleLoadException(System.String message, System.Exception innerException, System.Exception nestedException = null) : base(message, innerException) {
            NestedException = nestedException;
        }
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct StringHandle { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct QBasicAtomicInt { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct QString {
    internal enum SplitBehavior {
        KeepEmptyParts,
        SkipEmptyParts
    }
    internal enum SectionFlag {
        SectionDefault = 0,
        SectionSkipEmpty = 1,
        SectionIncludeLeadingSep = 2,
        SectionIncludeTrailingSep = 4,
        SectionCaseInsensitiveSeps = 8
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct QStringList { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 2)]
internal struct QChar { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
internal struct QLatin1Char { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct QCharRef { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
internal struct QBool { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct QColor { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct QRegExp {
    internal enum CaretMode {
        CaretAtZero,
        CaretAtOffset,
        CaretWontMatch
    }
    internal enum PatternSyntax {
        RegExp,
        Wildcard,
        FixedString,
        RegExp2,
        WildcardUnix,
        W3CXmlSchema11
    }
}

internal static class Qt {
    internal enum CaseSensitivity {
        CaseInsensitive,
        CaseSensitive
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct QListData {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct Data { }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
internal struct QMapData {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct Node { }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct QVectorData { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct SectionFlags { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
internal struct type_info { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct NativeObject { }

/// <summary>
/// A list of pointers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct bh { }

/// <summary>
/// A list of pointers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct bl { }

/// <summary>
/// A list of strings.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct StringList {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Node { }
}

/// <summary>
/// A list of transformation loops.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct LoopList {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Node { }
}

/// <summary>
/// A list of rule states.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct RuleStateList {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Node { }
}

/// <summary>
/// A list of actions.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct ActionList {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Node { }
}

/// <summary>
/// A list of custom rules.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct CustomRuleList { }

/// <summary>
/// A list of rules.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct RuleList { }

/// <summary>
/// A list of symbols.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct SymbolList {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Node { }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct di { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dl { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dm { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dn { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dp { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dq { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct dr { }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct es { }

/// <summary>
/// A map from string to string.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct StringMap {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct Node { }
}

/// <summary>
/// A map from string to Rule*.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct RuleMap {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct Node { }
}

/// <summary>
/// A map from Rule* to int: its 8-byte payload needs no cleanup.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct DepthMap { }


namespace SyntopiaCore.Math {
    /// <summary>
    /// A vector: x, y, z.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    internal struct Vector3 { }

    /// <summary>
    /// A 4x4 matrix, column-major: the translation at offsets 48, 52 and 56.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
    internal struct Matrix4 { }
}

namespace SyntopiaCore.Extras {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    internal struct VBox { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
    internal struct VTriangle { }
}

namespace SyntopiaCore.Exceptions {
    /// <summary>
    /// The message at offset 0.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Exception { }
}

namespace StructureSynth.Parser {
    /// <summary>
    /// Text at 0, position in the script at 4, the number as a double at 8 and as an int at 16, the
    /// isInteger byte at 20, the type at 28.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct Symbol {
        internal enum SymbolType {
            LeftBracket,
            RightBracket,
            Multiply,
            Number,
            Rule,
            UserString,
            End
        }
    }

    /// <summary>
    /// The symbols (SymbolList) at 0, the index of the next one at 4.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct Tokenizer { }

    /// <summary>
    /// The current symbol at 0, the Tokenizer* at 32.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
    internal struct EisenParser { }

    /// <summary>
    /// The message at 0, the position at 4.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct ParseError { }
}

namespace StructureSynth.Model {
    /// <summary>
    /// The matrix at 0, hue at 64, saturation at 68, value at 72, alpha at 76: the hue an offset,
    /// the other three factors.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
    internal struct Transformation { }

    /// <summary>
    /// The repetitions at 0, the transformation at 4.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 84)]
    internal struct TransformationLoop { }

    /// <summary>
    /// The loops (LoopList) at 0, the called Rule* at 4; 8 is unused.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    internal struct Action { }

    /// <summary>
    /// The vtable slot of a polymorphic C++ base at 0 (unused), the name at 4, the max depth at 8,
    /// -1 when not set.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    internal struct Rule { }

    /// <summary>
    /// A Rule with its actions (ActionList) at 12.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct CustomRule { }

    /// <summary>
    /// A Rule with its rules (CustomRuleList) at 12.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct AmbiguousRule { }

    /// <summary>
    /// The rules (RuleList) at 0, in the script's order; at 4 the CustomRule* that holds the actions
    /// written outside any rule, with an empty name.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct RuleSet { }

    /// <summary>
    /// The matrix at 0, hsv (Vector3) at 64, alpha at 76, the depth reached per rule (DepthMap) at
    /// 80; 84 is unused.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 88)]
    internal struct State { }

    /// <summary>
    /// The Rule* at 0, the State at 4.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 92)]
    internal struct RuleState { }

    /// <summary>
    /// The Renderer* at 96.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 100)]
    internal struct Builder { }
}

namespace StructureSynth.Model.Rendering {
    /// <summary>
    /// The vtable slot at 0.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct Renderer { }

    /// <summary>
    /// Nine vectors at 4 to 36, the alpha as a double at 64.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
    internal struct ListRenderer { }
}
