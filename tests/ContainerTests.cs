/*
 * Exercises the module's native lists, maps and transformations from managed code, reading their
 * internals by raw offset. The helpers at the top decode a list: its first four bytes point to a
 * shared block, the block's first int is its reference count, and each slot holds a four-byte
 * pointer. Share adds an owner without copying anything. Each test can then check two things: that
 * appending, removing or detaching on one owner moves it to a block of its own while the other
 * owner keeps its view, and that destroying either owner drops the counts to match.
 */
using StructureSynth.Model;
using StructureSynth.Parser;
using Xunit;

/// <summary>
/// Lists, maps and transformations through the module's own functions. Whatever a native structure
/// points at lives on the native heap, because the module keeps its pointers in four bytes.
/// </summary>
public unsafe class ContainerTests {
    /// <summary>
    /// Reads the pointer to the list's shared block from the list's first four bytes.
    /// </summary>
    static int Block(void* list) => *(int*)list;
    /// <summary>
    /// The block's first int is its reference count, the same int that Share raises.
    /// </summary>
    static int Count(void* list) => *(int*)Block(list);
    /// <summary>
    /// Widening through uint keeps a stored address from being sign-extended when it becomes a
    /// pointer.
    /// </summary>
    static void* Slot(void* list, int i) => (void*)(uint)*(int*)Module1.ListAt((QListData*)list, i);
    static int Size(void* list) => Module1.ListSize((QListData*)list);

    /// <summary>
    /// The caller owns the returned string and must destroy it or hand it to a structure that takes
    /// it over, as the list slots do in the second test.
    /// </summary>
    static QString Text(string s) {
        QString q;
        Module1.ConstructStringFromManaged(&q, s);
        return q;
    }

    /// <summary>
    /// A second owner of the list's block, as a copy of a shared Qt list is.
    /// </summary>
    static T Share<T>(T* list) where T : unmanaged {
        // Raising the count before the bitwise copy makes the copy a real owner, so destroying it
        // later releases one reference instead of the block.
        Module1.AtomicRef((QBasicAtomicInt*)Block(list));
        return *list;
    }

    /// <summary>
    /// Loop i repeats i + 2 times and translates by i along x. For loopCount 2, loop 1 has 3
    /// repetitions and an x translation of 1.
    /// </summary>
    static Action NewAction(string rule, int loopCount) {
        Action action = default;
        Module1.ConstructList((QListData*)&action);
        for (int i = 0; i < loopCount; i++)
        {
            TransformationLoop loop;
            *(int*)&loop = i + 2;
            // The transformation sits four bytes into the loop, after the repetition count.
            Module1.CreateTranslateX((Transformation*)((byte*)&loop + 4), i);
            Module1.AppendLoop((LoopList*)&action, &loop);
        }
        QString name = Text(rule);
        *(int*)((byte*)&action + 4) = (int)Module1.CreateRule(&name);
        // Later reads of the rule's name rely on the rule holding its own reference after this
        // release.
        Module1.DestroyString(&name);
        return action;
    }

    /// <summary>
    /// A rule's name is the string four bytes in.
    /// </summary>
    static string RuleName(void* rule) => Module1.ToManagedString((QString*)((byte*)rule + 4));
    /// <summary>
    /// An action keeps the Rule* it calls four bytes in.
    /// </summary>
    static string CalledRule(void* action) => RuleName((void*)(uint)*(int*)((byte*)action + 4));

    [Fact]
    public void AppendingToASharedListDetachesItAndLeavesTheOtherOwnerAsItWas() {
        ActionList actions;
        Module1.ConstructList((QListData*)&actions);
        Action first = NewAction("a", 1);
        Module1.AppendAction(&actions, &first);
        // The list holds its own copy of the action, so the local can be destroyed at once.
        Module1.DestroyAction(&first);
        ActionList other = Share(&actions);
        Action second = NewAction("b", 0);
        // With two owners the block is shared, so this append gives actions a new block holding
        // copies of the old elements plus the new one, while other keeps the old block.
        Module1.AppendAction(&actions, &second);
        Module1.DestroyAction(&second);
        Assert.NotEqual(Block(&actions), Block(&other));
        Assert.Equal(new[] { 2, 1 }, new[] { Size(&actions), Size(&other) });
        // The detached list holds new copies of each action, not the same heap objects.
        Assert.NotEqual((int)Slot(&actions, 0), (int)Slot(&other, 0));
        Assert.Equal("a", CalledRule(Slot(&actions, 0)));
        Assert.Equal("a", CalledRule(Slot(&other, 0)));
        Assert.Equal("b", CalledRule(Slot(&actions, 1)));
        // The two copies of the action share its loop list.
        Assert.Equal(*(int*)Slot(&actions, 0), *(int*)Slot(&other, 0));
        Module1.DestroyActionList(&other);
        // With other gone, action a's shared loop list is back to one owner and still holds its
        // one loop.
        Assert.Equal(1, Count(Slot(&actions, 0)));
        Assert.Equal(1, Size(Slot(&actions, 0)));
        Module1.DestroyActionList(&actions);

        // Rule states: the copy in the detached list shares the depth map until DestroyRuleState
        // releases it.
        RuleState state = default;
        Module1.ConstructTransformation((Transformation*)((byte*)&state + 4));
        *(int*)((byte*)&state + 84) = (int)Module1.MapCreateData();
        byte* map = (byte*)(uint)*(int*)((byte*)&state + 84);
        RuleStateList states;
        Module1.ConstructList((QListData*)&states);
        Module1.AppendRuleState(&states, &state);
        RuleStateList otherStates = Share(&states);
        Module1.AppendRuleState(&states, &state);
        Assert.Equal(new[] { 2, 1 }, new[] { Size(&states), Size(&otherStates) });
        // Four owners: the local state, the first appended copy, the copy of it made when the
        // second append detached, and the second appended copy.
        Assert.Equal(4, *(int*)(map + 52));
        Module1.DestroyRuleStateList(&otherStates);
        // Destroying the old list released the one copy it held.
        Assert.Equal(3, *(int*)(map + 52));
        Module1.DestroyRuleState((RuleState*)Slot(&states, 0));
        Assert.Equal(2, *(int*)(map + 52));

        // Symbols.
        QString script = Text("a b");
        Tokenizer* tokenizer = (Tokenizer*)Module1.@new(8u);
        Module1.ConstructTokenizer(tokenizer, &script);
        SymbolList symbols = Share((SymbolList*)tokenizer);
        // "a b" yields three symbols, and slot 1 is the one for b.
        Symbol symbol = *(Symbol*)Slot(tokenizer, 1);
        Module1.AppendSymbol((SymbolList*)tokenizer, &symbol);
        // The append detached the tokenizer's list, so the shared copy still has its three
        // symbols.
        Assert.Equal(new[] { 4, 3 }, new[] { Size(tokenizer), Size(&symbols) });
        Assert.Equal("b", Module1.ToManagedString((QString*)Slot(tokenizer, 3)));
        Module1.DestroySymbolList(&symbols);
        Assert.Equal("a", Module1.ToManagedString((QString*)Slot(tokenizer, 0)));
        Module1.DestroyTokenizer(tokenizer);
        Module1.DestroyString(&script);
    }

    [Fact]
    public void ADetachedListKeepsItsElementsAfterTheOtherOwnerIsDestroyed() {
        QStringList strings;
        Module1.ConstructList((QListData*)&strings);
        foreach (string s in new[] { "one", "two" })
        {
            *(QString*)Module1.ListAppend((QListData*)&strings) = Text(s);
        }
        QStringList otherStrings = Share(&strings);
        // strings gets a block of its own, with a count of 1, while otherStrings keeps the old
        // one.
        Module1.DetachStringList((StringList*)&strings);
        Assert.Equal(1, Count(&strings));
        Module1.DestroyStringList(&otherStrings);
        // Each string is held by the detached list alone now.
        Assert.Equal(1, Count(Module1.ListAt((QListData*)&strings, 1)));
        Assert.Equal("one", Module1.ToManagedString((QString*)Module1.ListAt((QListData*)&strings, 0)));
        Assert.Equal("two", Module1.ToManagedString((QString*)Module1.ListAt((QListData*)&strings, 1)));
        Module1.DestroyStringList(&strings);

        Action action = NewAction("r", 2);
        // This copy adds no reference: it stands for the action's own loop list, which the last
        // DestroyLoopList releases.
        LoopList loops = *(LoopList*)&action;
        LoopList otherLoops = Share(&loops);
        Module1.DetachLoopList(&loops);
        // After detaching, each list holds its own copy of every loop.
        Assert.NotEqual((int)Slot(&loops, 1), (int)Slot(&otherLoops, 1));
        Module1.DestroyLoopList(&otherLoops);
        // Loop 1 repeats 1 + 2 times. Float 12 of its matrix is the x translation at offset 48,
        // which is 1.
        Assert.Equal(3, *(int*)Slot(&loops, 1));
        Assert.Equal(1f, ((float*)((byte*)Slot(&loops, 1) + 4))[12]);
        Module1.DestroyLoopList(&loops);

        QString script = Text("rule r { 3 * { x 1 } r }");
        Tokenizer* tokenizer = (Tokenizer*)Module1.@new(8u);
        Module1.ConstructTokenizer(tokenizer, &script);
        // The symbols keep their text after the script is released, as the reads below show.
        Module1.DestroyString(&script);
        Tokenizer* other = (Tokenizer*)Module1.@new(8u);
        *other = Share(tokenizer);
        Module1.DetachSymbolList((SymbolList*)tokenizer);
        Assert.NotEqual((int)Slot(tokenizer, 0), (int)Slot(other, 0));
        Module1.DestroyTokenizer(other);
        // Count reads the reference count of the first symbol's text, its first field: one, now
        // that only the detached copy holds it.
        Assert.Equal(1, Count(Slot(tokenizer, 0)));
        // The script has eleven tokens (rule, r, {, 3, *, {, x, 1, }, r, }) and the list holds one
        // more symbol: twelve.
        Assert.Equal(12, Size(tokenizer));
        Assert.Equal("rule", Module1.ToManagedString((QString*)Slot(tokenizer, 0)));
        Assert.Equal(3.0, Module1.GetNumerical((Symbol*)Slot(tokenizer, 3)));
        Module1.DestroyTokenizer(tokenizer);
    }

    [Fact]
    public void PointerListsAppendAndRemoveRules() {
        QString name = Text("r");
        Rule* r = Module1.CreateRule(&name);
        // Two distinct rules with the same name, so removal is checked by pointer.
        Rule* x = Module1.CreateRule(&name);
        Module1.DestroyString(&name);
        RuleList rules;
        Module1.ConstructList((QListData*)&rules);
        foreach (Rule* rule in new[] { (System.IntPtr)r, (System.IntPtr)x, (System.IntPtr)r, (System.IntPtr)r })
        {
            Rule* pointer = rule;
            Module1.AppendRulePointer(&rules, &pointer);
        }
        RuleList other = Share(&rules);
        // Every entry equal to r is removed and the count returned, 3 of 4. The shared list
        // detaches first, so other still sees all four.
        Assert.Equal(3, Module1.RemoveRulePointer(&rules, &r));
        Assert.Equal(1, Size(&rules));
        Assert.Equal((int)x, (int)Slot(&rules, 0));
        Assert.Equal(4, Size(&other));
        // No matching entry is left, so the result is zero.
        Assert.Equal(0, Module1.RemoveRulePointer(&rules, &r));
        Module1.ReleasePointerList(&other);
        Module1.ReleasePointerList(&rules);

        AmbiguousRule* ambiguous = (AmbiguousRule*)Module1.@new(16u);
        // The AmbiguousRule's rule list at offset 12 must be constructed before AppendRule adds to
        // it.
        Module1.ConstructList((QListData*)((byte*)ambiguous + 12));
        Module1.AppendRule(ambiguous, (CustomRule*)r);
        Module1.AppendRule(ambiguous, (CustomRule*)x);
        Assert.Equal(2, Size((byte*)ambiguous + 12));
        // Rules keep the order of the calls: x, added second, is in slot 1.
        Assert.Equal((int)x, (int)Slot((byte*)ambiguous + 12, 1));
    }

    [Fact]
    public void MapNodesHoldTheirKeysAndValuesUntilTheLastOwnerFreesThem() {
        StringMap strings;
        // The map struct is just a pointer to this header.
        QMapData* d = Module1.MapCreateData();
        *(int*)&strings = (int)d;
        int* update = stackalloc int[12];
        // update[0] names the node after which the new node is linked.
        update[0] = (int)d;
        QString key = Text("k1"), value = Text("v1"), key2 = Text("k2"), value2 = Text("v2");
        QMapData.Node* node = Module1.CreateStringMapNode(&strings, d, (QMapData.Node**)update, &key, &value);
        // Linking k2 after the k1 node keeps the walk below in order.
        update[0] = (int)node;
        Module1.CreateStringMapNode(&strings, d, (QMapData.Node**)update, &key2, &value2);
        StringMap other = strings;
        // Raising the header's count at offset 52 makes the bitwise copy a second owner.
        Module1.AtomicRef((QBasicAtomicInt*)((byte*)d + 52));
        Module1.DestroyStringMap(&other);
        // Still owned by strings: the walk from the header finds both nodes in order.
        byte* first = (byte*)(uint)*(int*)((byte*)d + 4);
        // Offset 4 of the header and of each node is the forward link, and the last node links
        // back to the header.
        byte* second = (byte*)(uint)*(int*)(first + 4);
        Assert.Equal((int)d, *(int*)(second + 4));
        // A node's payload lies just before it: the key eight bytes back, the value four bytes
        // back.
        Assert.Equal("k1", Module1.ToManagedString((QString*)(first - 8)));
        Assert.Equal("v1", Module1.ToManagedString((QString*)(first - 4)));
        Assert.Equal("v2", Module1.ToManagedString((QString*)(second - 4)));
        Module1.DestroyStringMap(&strings);
        // The map held its own references: the strings outlive it.
        Assert.Equal("k2", Module1.ToManagedString(&key2));

        RuleMap rules;
        d = Module1.MapCreateData();
        *(int*)&rules = (int)d;
        update[0] = (int)d;
        Rule* rule = Module1.CreateRule(&key);
        node = Module1.CreateRuleMapNode(&rules, d, (QMapData.Node**)update, &key, &rule);
        // In a RuleMap the value four bytes back is the Rule* itself.
        Assert.Equal((int)rule, *(int*)((byte*)node - 4));
        Assert.Equal("k1", Module1.ToManagedString((QString*)((byte*)node - 8)));
        Module1.DestroyRuleMap(&rules);
        // Destroying the map leaves the rule its node pointed to.
        Assert.Equal("k1", RuleName(rule));

        DepthMap depths;
        d = Module1.MapCreateData();
        *(int*)&depths = (int)d;
        update[0] = (int)d;
        // The payload size of 8 covers a Rule* key and an int value, which ReleaseMap frees
        // without per-node cleanup.
        Module1.MapNodeCreate(d, (QMapData.Node**)update, 8);
        Module1.ReleaseMap(&depths);
        foreach (QString s in new[] { key, value, key2, value2 })
        {
            // A foreach variable's address cannot be taken, so each string is copied to a local
            // first.
            QString copy = s;
            Module1.DestroyString(&copy);
        }
    }

    /// <summary>
    /// Applies the matrix at the start of t to the point (x, y, z).
    /// </summary>
    static SyntopiaCore.Math.Vector3 Move(Transformation* t, float x, float y, float z) {
        SyntopiaCore.Math.Vector3 point, moved;
        Module1.ConstructVector3(&point, x, y, z);
        Module1.TransformVector((SyntopiaCore.Math.Matrix4*)t, &moved, &point);
        return moved;
    }

    [Fact]
    public void TranslationsMovePointsAndHsvKeepsItsValues() {
        Transformation tx, ty, tz, txy, txyz;
        Module1.CreateTranslateX(&tx, 1.5);
        Module1.CreateTranslateY(&ty, -2);
        Module1.CreateTranslateZ(&tz, 3);
        SyntopiaCore.Math.Vector3 moved = Move(&tz, 1, 1, 1);
        Assert.Equal(new[] { 1f, 1f, 4f }, new[] { ((float*)&moved)[0], ((float*)&moved)[1], ((float*)&moved)[2] });
        Module1.ConstructTransformation(&txy);
        // The middle argument receives the product, so txy is made identity first.
        Module1.MultiplyMatrices((SyntopiaCore.Math.Matrix4*)&tx, (SyntopiaCore.Math.Matrix4*)&txy, (SyntopiaCore.Math.Matrix4*)&ty);
        Module1.ConstructTransformation(&txyz);
        Module1.MultiplyMatrices((SyntopiaCore.Math.Matrix4*)&txy, (SyntopiaCore.Math.Matrix4*)&txyz, (SyntopiaCore.Math.Matrix4*)&tz);
        moved = Move(&txyz, 1, 1, 1);
        // (1, 1, 1) moves by 1.5 in x, -2 in y and 3 in z, to (2.5, -1, 4).
        Assert.Equal(new[] { 2.5f, -1f, 4f }, new[] { ((float*)&moved)[0], ((float*)&moved)[1], ((float*)&moved)[2] });

        Transformation hsv, identity;
        Module1.CreateHsv(&hsv, 30f, 0.5f, 0.75f, 0.25f);
        Module1.ConstructTransformation(&identity);
        // CreateHsv leaves the matrix part at identity.
        for (int i = 0; i < 16; i++) Assert.Equal(((float*)&identity)[i], ((float*)&hsv)[i]);
        Assert.Equal(new[] { 30f, 0.5f, 0.75f, 0.25f }, new[] { ((float*)&hsv)[16], ((float*)&hsv)[17], ((float*)&hsv)[18], ((float*)&hsv)[19] });
        // The identity's color part is neutral: a hue offset of 0 and factors of 1.
        Assert.Equal(new[] { 0f, 1f, 1f, 1f }, new[] { ((float*)&identity)[16], ((float*)&identity)[17], ((float*)&identity)[18], ((float*)&identity)[19] });
    }
}
