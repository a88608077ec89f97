/*
 * Working replacement for MonoMod.Cil's instruction matchers (the package is not served here),
 * over the instructions that the MonoDetour replacement hands out: their operands are reflection
 * objects.
 */
using Mono.Cecil.Cil;
using System.Reflection;

namespace MonoMod.Cil;

public static class InstructionMatchExtensions
{
    public static bool MatchLdarg(this Instruction instruction, int index) => instruction.OpCode.Code switch
    {
        Code.Ldarg_0 => index == 0,
        Code.Ldarg_1 => index == 1,
        Code.Ldarg_2 => index == 2,
        Code.Ldarg_3 => index == 3,
        Code.Ldarg_S or Code.Ldarg => System.Convert.ToInt32(instruction.Operand) == index,
        _ => false,
    };

    public static bool MatchDiv(this Instruction instruction) => instruction.OpCode.Code == Code.Div;

    public static bool MatchLdfld<T>(this Instruction instruction, string name) => IsField<T>(instruction, Code.Ldfld, name);
    public static bool MatchLdsfld<T>(this Instruction instruction, string name) => IsField<T>(instruction, Code.Ldsfld, name);
    public static bool MatchStfld<T>(this Instruction instruction, string name) => IsField<T>(instruction, Code.Stfld, name);

    private static bool IsField<T>(Instruction instruction, Code code, string name)
        => instruction.OpCode.Code == code && instruction.Operand is FieldInfo field && field.DeclaringType == typeof(T) && field.Name == name;
}
