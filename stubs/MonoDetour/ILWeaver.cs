/*
 * Part of the MonoDetour replacement: the body of a hooked method as Mono.Cecil instructions, and
 * the weaver that finds places in it and inserts code there. Operands stay the reflection objects
 * that Harmony reads (FieldInfo, MethodInfo, locals, constants); only branch targets change, from
 * Harmony's labels to the instructions they point at, and back.
 */
using HarmonyLib;
using Mono.Cecil.Cil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using CecilOpCode = Mono.Cecil.Cil.OpCode;
using CecilOpCodes = Mono.Cecil.Cil.OpCodes;
using EmitOpCode = System.Reflection.Emit.OpCode;
using EmitOpCodes = System.Reflection.Emit.OpCodes;

namespace MonoDetour.Cil;

public class ILManipulationInfo
{
    public delegate void Manipulator(ILManipulationInfo info);

    private static readonly Dictionary<short, CecilOpCode> _cecilOpCodes = OpCodesOf<CecilOpCode>(typeof(CecilOpCodes)).ToDictionary(o => o.Value);
    private static readonly Dictionary<short, EmitOpCode> _emitOpCodes = OpCodesOf<EmitOpCode>(typeof(EmitOpCodes)).ToDictionary(o => o.Value);
    private static readonly Dictionary<string, EmitOpCode> _emitOpCodesByName = _emitOpCodes.Values.ToDictionary(o => o.Name!);

    private readonly Dictionary<Instruction, List<ExceptionBlock>> _blocks = [];

    internal List<Instruction> Instructions { get; } = [];

    internal ILManipulationInfo(IEnumerable<CodeInstruction> instructions)
    {
        var targets = new Dictionary<Label, Instruction>();
        foreach (CodeInstruction ci in instructions)
        {
            Instruction instruction = NewInstruction(ToCecil(ci.opcode), ci.operand);
            ci.labels.ForEach(label => targets[label] = instruction);
            _blocks[instruction] = ci.blocks;
            Instructions.Add(instruction);
        }
        foreach (Instruction instruction in Instructions)
        {
            instruction.Operand = instruction.Operand switch
            {
                Label label => targets[label],
                Label[] labels => labels.Select(label => targets[label]).ToArray(),
                _ => instruction.Operand,
            };
        }
    }

    /// <summary>
    /// Turns the body back into Harmony's instructions, with a label on each branch target. Short
    /// branches become long ones, since inserted code may put their target out of reach.
    /// </summary>
    internal IEnumerable<CodeInstruction> ToCodeInstructions(ILGenerator generator)
    {
        var labels = new Dictionary<Instruction, Label>();
        Label LabelOf(Instruction target) => labels.TryGetValue(target, out Label label) ? label : labels[target] = generator.DefineLabel();

        var code = Instructions.Select(instruction =>
        {
            EmitOpCode opCode = _emitOpCodes[instruction.OpCode.Value];
            if (opCode.OperandType == System.Reflection.Emit.OperandType.ShortInlineBrTarget)
                opCode = _emitOpCodesByName[opCode.Name![..^2]];
            object? operand = instruction.Operand switch
            {
                Instruction target => LabelOf(target),
                Instruction[] targets => targets.Select(LabelOf).ToArray(),
                _ => instruction.Operand,
            };
            return new CodeInstruction(opCode, operand) { blocks = _blocks.GetValueOrDefault(instruction, []) };
        }).ToList();
        for (int i = 0; i < Instructions.Count; i++)
        {
            if (labels.TryGetValue(Instructions[i], out Label label))
                code[i].labels.Add(label);
        }
        return code;
    }

    internal static CecilOpCode ToCecil(EmitOpCode opCode) => _cecilOpCodes[opCode.Value];

    internal static Instruction NewInstruction(CecilOpCode opCode, object? operand)
    {
        Instruction instruction = Instruction.Create(CecilOpCodes.Nop);
        instruction.OpCode = opCode;
        instruction.Operand = operand;
        return instruction;
    }

    private static IEnumerable<T> OpCodesOf<T>(Type holder)
        => holder.GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.GetValue(null)).OfType<T>();
}

public class ILWeaver(ILManipulationInfo info)
{
    private List<Instruction> Instructions => info.Instructions;
    private Instruction _current = info.Instructions[0];

    /// <summary>Searches from the first instruction.</summary>
    public ILMatchResult MatchRelaxed(params Predicate<Instruction>[] predicates) => Match(0, predicates);

    /// <summary>Searches from the current instruction.</summary>
    public ILMatchResult MatchNextRelaxed(params Predicate<Instruction>[] predicates) => Match(Instructions.IndexOf(_current), predicates);

    /// <summary>
    /// The first place where all the predicates hold, on consecutive instructions, wins. The search
    /// stops there, so what the predicates did there stands.
    /// </summary>
    private ILMatchResult Match(int from, Predicate<Instruction>[] predicates)
    {
        for (int start = from; start + predicates.Length <= Instructions.Count; start++)
        {
            int matched = 0;
            while (matched < predicates.Length && predicates[matched](Instructions[start + matched]))
                matched++;
            if (matched == predicates.Length)
                return new ILMatchResult(this, true);
        }
        return new ILMatchResult(this, false);
    }

    public bool SetCurrentTo(Instruction instruction)
    {
        _current = instruction;
        return true;
    }

    public bool SetInstructionTo(ref Instruction? field, Instruction instruction)
    {
        field = instruction;
        return true;
    }

    public ILWeaver InsertBeforeCurrent(params Instruction[] instructions)
    {
        Instructions.InsertRange(Instructions.IndexOf(_current), instructions);
        return this;
    }

    public ILWeaver InsertAfterCurrent(params Instruction[] instructions)
    {
        Instructions.InsertRange(Instructions.IndexOf(_current) + 1, instructions);
        return this;
    }

    /// <summary>
    /// Puts the condition before start, followed by a jump past end that is taken while the
    /// condition is true.
    /// </summary>
    public ILWeaver InsertBranchOverIfTrue(Instruction start, Instruction end, params Instruction[] condition)
    {
        Instruction pastEnd = Instructions[Instructions.IndexOf(end) + 1];
        Instructions.InsertRange(Instructions.IndexOf(start), [.. condition, Create(CecilOpCodes.Brtrue, pastEnd)]);
        return this;
    }

    public Instruction Create(CecilOpCode opCode) => Instruction.Create(opCode);

    private static Instruction Create(CecilOpCode opCode, object operand) => ILManipulationInfo.NewInstruction(opCode, operand);

    /// <summary>An instruction on the field named memberName of T.</summary>
    public Instruction Create<T>(CecilOpCode opCode, string memberName)
        => Create(opCode, typeof(T).GetField(memberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
            ?? throw new MissingFieldException(typeof(T).FullName, memberName));

    /// <summary>One instruction that calls the delegate with what is on the stack and pushes its result.</summary>
    public Instruction CreateDelegateCall<TDelegate>(TDelegate @delegate) where TDelegate : Delegate
    {
        CodeInstruction call = CodeInstruction.CallClosure(@delegate);
        return Create(ILManipulationInfo.ToCecil(call.opcode), call.operand);
    }
}

public class ILMatchResult(ILWeaver weaver, bool matched)
{
    /// <summary>Throws when nothing matched; returns the weaver otherwise.</summary>
    public ILWeaver ThrowIfFailure() => matched ? weaver : throw new InvalidOperationException("The IL pattern was not found.");
}
