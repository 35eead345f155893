// Container code as the compiler inlines Qt 4's templates and the C++ copy constructors: the
// members that the list, map and transformation code in Module1.cs calls.
internal partial class Module1 {
    /// <summary>
    /// The identity transformation: the identity matrix, hue 0, and saturation, value and alpha
    /// factors of 1.
    /// </summary>
    internal static unsafe StructureSynth.Model.Transformation* ConstructTransformation(StructureSynth.Model.Transformation* a) {
        System.Int32 index = 0;
        do {
            (*(((System.Single*)(((byte*)a) + index * 4)))) = index % 5 == 0 ? 1f : 0f;
            index = index + 1;
        } while (index < 16);
        (*(((System.Single*)(((byte*)a) + 64)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 68)))) = 1f;
        (*(((System.Single*)(((byte*)a) + 72)))) = 1f;
        (*(((System.Single*)(((byte*)a) + 76)))) = 1f;
        return a;
    }

    /// <summary>
    /// State copy: matrix, hsv and alpha as they are, the depth map at 80 shared.
    /// </summary>
    internal static unsafe StructureSynth.Model.State* ConstructState(StructureSynth.Model.State* a, StructureSynth.Model.State* b) {
        (*a) = (*b);
        System.UInt32 map = ((System.UInt32)((*(((System.Int32*)(((byte*)a) + 80))))));
        if (map != 0u)
        {
            AtomicRef((QBasicAtomicInt*)(map + 52u));
        }
        return a;
    }

    /// <summary>
    /// RuleState destructor: releases its state's depth map.
    /// </summary>
    internal static unsafe void DestroyRuleState(StructureSynth.Model.RuleState* a) {
        ReleaseMap(((DepthMap*)(((byte*)a) + 4 + 80)));
    }

    /// <summary>
    /// Action copy: the loop list shared, the called rule's pointer copied.
    /// </summary>
    internal static unsafe StructureSynth.Model.Action* ConstructAction(StructureSynth.Model.Action* a, StructureSynth.Model.Action* b) {
        (*a) = (*b);
        System.UInt32 loops = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (loops != 0u)
        {
            AtomicRef((QBasicAtomicInt*)loops);
        }
        return a;
    }

    /// <summary>
    /// Symbol copy: the text shared through ConstructString, the other 28 bytes as they are.
    /// </summary>
    internal static unsafe StructureSynth.Parser.Symbol* ConstructSymbol(StructureSynth.Parser.Symbol* a, StructureSynth.Parser.Symbol* b) {
        (*a) = (*b);
        ConstructString(((QString*)a), ((QString*)b));
        return a;
    }

    /// <summary>
    /// The node copies of the lists of loops, rule states, actions and symbols: each slot from
    /// `from` to `to` gets a heap copy of the element that the matching slot from src points at.
    /// </summary>
    internal static unsafe void CopyLoopNodes(LoopList* a, LoopList.Node* from, LoopList.Node* to, LoopList.Node* src) {
        CopyListNodes(from, to, src, 84u, &CopyLoop);
    }

    internal static unsafe void CopyRuleStateNodes(RuleStateList* a, RuleStateList.Node* from, RuleStateList.Node* to, RuleStateList.Node* src) {
        CopyListNodes(from, to, src, 92u, &CopyRuleState);
    }

    internal static unsafe void CopyActionNodes(ActionList* a, ActionList.Node* from, ActionList.Node* to, ActionList.Node* src) {
        CopyListNodes(from, to, src, 12u, &CopyAction);
    }

    internal static unsafe void CopySymbolNodes(SymbolList* a, SymbolList.Node* from, SymbolList.Node* to, SymbolList.Node* src) {
        CopyListNodes(from, to, src, 32u, &CopySymbol);
    }

    internal static unsafe void CopyLoop(void* a, void* b) {
        (*((StructureSynth.Model.TransformationLoop*)a)) = (*((StructureSynth.Model.TransformationLoop*)b));
    }

    /// <summary>
    /// The rule pointer at 0, then the State from offset 4 through ConstructState, as
    /// AppendRuleState copies.
    /// </summary>
    internal static unsafe void CopyRuleState(void* a, void* b) {
        (*(((System.Int32*)(a)))) = (*(((System.Int32*)(b))));
        ConstructState(((StructureSynth.Model.State*)(((byte*)a) + 4)), ((StructureSynth.Model.State*)(((byte*)b) + 4)));
    }

    internal static unsafe void CopyAction(void* a, void* b) {
        ConstructAction(((StructureSynth.Model.Action*)a), ((StructureSynth.Model.Action*)b));
    }

    internal static unsafe void CopySymbol(void* a, void* b) {
        ConstructSymbol(((StructureSynth.Parser.Symbol*)a), ((StructureSynth.Parser.Symbol*)b));
    }

    /// <summary>
    /// Same try/finally shape as DetachStringList: a copy that throws gives its raw allocation back.
    /// A null allocation is stored as a null slot.
    /// </summary>
    internal static unsafe void CopyListNodes(void* from, void* to, void* src, System.UInt32 size, delegate*<void*, void*, void> copyConstruct) {
        while (from != to)
        {
            void* copy = @new(size);
            bool done = false;
            try {
                if (copy != null)
                {
                    copyConstruct(copy, (void*)((System.UInt32)(*(((System.Int32*)(src))))));
                }
                (*(((System.Int32*)(from)))) = (System.Int32)copy;
                done = true;
            } finally {
                if (!done)
                {
                    delete(copy);
                }
            }
            from = ((byte*)from) + 4;
            src = ((byte*)src) + 4;
        }
    }

    /// <summary>
    /// A new empty list: a fresh block from qMalloc with count 1, no slots and begin = end = 0, as
    /// Qt's inline constructor points at its shared empty block.
    /// </summary>
    internal static unsafe QListData* ConstructList(QListData* a) {
        void* block = qMalloc(20u);
        (*(((System.Int32*)(block)))) = 1;
        (*(((System.Int32*)(((byte*)block) + 4)))) = 0;
        (*(((System.Int32*)(((byte*)block) + 8)))) = 0;
        (*(((System.Int32*)(((byte*)block) + 12)))) = 0;
        (*(((System.Int32*)(((byte*)block) + 16)))) = 0;
        (*(((System.Int32*)(a)))) = (System.Int32)block;
        return a;
    }
}
