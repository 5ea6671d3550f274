/*
 * Keeps a set of operator methods and generic invoker instantiations referenced in compiled code.
 * Each static method is marked with UnityEngine.Scripting's Preserve attribute, which tells
 * Unity's code stripping to keep it. Each method declares UnityEngine.Object locals and applies
 * one operator to them: the implicit bool conversion, equality or inequality. It then builds a
 * StaticFunctionInvoker closed over the matching Object and bool types and calls Invoke in two
 * forms. The methods share no state, return nothing and need no call order.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using global::System;
    using global::Unity.VisualScripting;
    using global::UnityEngine.Scripting;
    
    public partial class AotStubs
    {
        /// <summary>
        /// Both operands are declared as UnityEngine.Object, so overload resolution picks
        /// UnityEngine.Object's inequality operator. The Cinemachine type in the method name
        /// appears nowhere in the body and does not change which operator is referenced.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineSmoothPath_op_Inequality()
        {
            // default of a reference type is null, so both operands start as null and no engine
            // object is created or loaded.
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // The discard keeps the comparison as a statement without storing its result. With two
            // nulls Unity's inequality operator gives false, but the value is never read.
            _ = temp != temp2;
            
            // Closing the generic invoker over Object, Object and bool names that exact
            // instantiation in code, so a build has a concrete use of it. The instance is built
            // from a null argument and is used only by the two calls below.
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // Passing both operands after the leading null references the Invoke form that carries
            // the operator's arguments.
            p1.Invoke(null, temp, temp2);
            // The call with only null references the other Invoke form on the same closed type, so
            // both forms have a caller.
            p1.Invoke(null);
        }
        
        /// <summary>
        /// The bool conversion is declared on UnityEngine.Object, so this stub references that
        /// operator whatever Cinemachine type its name carries.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStateDrivenCamera_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // Although written as a cast, this resolves to Unity's implicit Object-to-bool
            // operator. For the null operand it yields false, and temp2 is never read afterwards.
            temp2 = (bool)temp;
            
            // A two-type-argument invoker matches the conversion's shape: one Object in, one bool
            // out.
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            // temp, placed after the leading null, supplies the conversion's single operand.
            p1.Invoke(null, temp);
            // Omitting the operand references the second Invoke form for the same instantiation.
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Unity's Object equality operator also treats a destroyed object as equal to null. The
        /// stub only needs the call to exist, not its outcome.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStateDrivenCamera_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Two null operands make the operator return true; the discard drops that result.
            _ = temp == temp2;
            
            // This names the same closed invoker type as the inequality stubs; each declaration
            // refers to that one instantiation.
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality counterpart for the same naming group. The body mirrors the equality stub
        /// except for the operator used.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStateDrivenCamera_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // The != here compiles to a call of UnityEngine.Object's op_Inequality, not to a plain
            // reference comparison.
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // The operands go in the order the operator takes them: left first, right second.
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Same conversion stub pattern as the other op_Implicit methods; only the method name
        /// differs.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStoryboard_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // If the local were declared as the Cinemachine type, the same Object operator would
            // still be chosen through inheritance. Here it is declared as Object directly.
            temp2 = (bool)temp;
            
            // The single-operand invoker type is distinct from the two-operand one, so conversion
            // stubs need their own instantiation.
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub for this naming group. Nothing here depends on the Cinemachine type, so
        /// changing the name alters nothing in what is referenced.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStoryboard_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // null == null under Unity's operator is true; the value is discarded.
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // Both operands are null, so no engine object is touched by this call's arguments.
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub with the same locals and invoker shape as the equality stub above it.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineStoryboard_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Using a discard rather than an unused local keeps the expression a statement without
            // adding a variable.
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub: exercises Object's bool operator and the single-operand invoker.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTargetGroup_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // temp2 is assigned only so the conversion stands as a statement; it has no later use.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            // The leading null comes before the operand in both stub shapes.
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub; all locals are UnityEngine.Object, so the operator bound is Object's ==.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTargetGroup_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // With both sides null the comparison holds; nothing reads the result.
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub mirroring the equality method above, differing only in the operator.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTargetGroup_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            // Generic arguments follow the operator's signature: two Object parameters, then the
            // bool result.
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub. Its body is the same as the other op_Implicit methods in this class.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineVirtualCamera_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // For a null Object Unity's bool conversion gives false, so temp2 would hold false.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            // This one-argument call pairs with the conversion's single parameter.
            p1.Invoke(null, temp);
            // The argument-free form is called too so both Invoke forms are referenced for this
            // type.
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub for this naming group, with the same two null Object locals.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineVirtualCamera_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // The operands are passed in declaration order, matching the operator's left and right
            // sides.
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub; as elsewhere, the Cinemachine name does not reach the body.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineVirtualCamera_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Unity's != returns the negation of its == for the same operands, so for two nulls it
            // gives false.
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub following the shared op_Implicit pattern.
        /// </summary>
        [Preserve]
        public static void Cinemachine_Cinemachine3rdPersonFollow_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // The explicit-looking cast still binds to the implicit operator, since Object
            // declares no explicit bool conversion.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub; the invoker and operands match every other equality method here.
        /// </summary>
        [Preserve]
        public static void Cinemachine_Cinemachine3rdPersonFollow_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Both operands are null, so the comparison is true; nothing reads it.
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub; identical in shape to the equality stub above.
        /// </summary>
        [Preserve]
        public static void Cinemachine_Cinemachine3rdPersonFollow_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            // Same Object, Object, bool instantiation as every comparison stub in this class.
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub for this naming group; it references Object's bool operator.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBasicMultiChannelPerlin_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // temp is null from default, so the conversion yields false.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub; Unity's == is what is referenced, not object.ReferenceEquals.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBasicMultiChannelPerlin_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // Two-argument call for the comparison operator's pair of operands.
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub matching the equality method just above.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBasicMultiChannelPerlin_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // The discarded != keeps the inequality operator referenced from this method.
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub. Both Invoke forms follow the conversion, as in the other op_Implicit
        /// methods.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComposer_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            // This invoker is closed over Object and bool, the conversion's input and output
            // types.
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub with null operands on both sides.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComposer_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // The leading null precedes the two operands, as in every two-operand call here.
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub for the same naming group.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComposer_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub; the Cinemachine name is the only thing that sets it apart from its
        /// neighbours.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineFramingTransposer_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // Unity's conversion is false for null or destroyed objects and true otherwise; here
            // it is always null.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub referencing Object's == and the two-operand invoker.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineFramingTransposer_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub referencing Object's != and the same invoker type.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineFramingTransposer_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub; same locals and invoker as the other op_Implicit methods.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineGroupComposer_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // The assignment is the only place temp2 gets a value, which satisfies definite
            // assignment without an initializer.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the shared two-null-operand body.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineGroupComposer_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Result is true and dropped.
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub; its body is the equality stub's with != in place of ==.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineGroupComposer_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub for this naming group.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLockToTarget_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            // The same single-operand instantiation serves every conversion stub.
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub; no Cinemachine-specific operator is involved.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLockToTarget_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub, same shape as its equality neighbour.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLockToTarget_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // For two nulls this yields false.
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub using Object's bool operator.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLookAt_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub with two null Object operands.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLookAt_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub following the comparison pattern.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineHardLookAt_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub; the result of the conversion is kept in temp2 but never used.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineOrbitalTransposer_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub referencing UnityEngine.Object's ==.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineOrbitalTransposer_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub referencing UnityEngine.Object's !=.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineOrbitalTransposer_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; same body as the other op_Implicit methods.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachinePOV_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            // The null operand makes this false.
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub; both sides are null, so the comparison holds.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachinePOV_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub for the same naming group.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachinePOV_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub referencing the Object-to-bool operator and its invoker.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineSameAsFollowTarget_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub; the invoker calls mirror the comparison above them.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineSameAsFollowTarget_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub with the discarded != result.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineSameAsFollowTarget_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. Its body has no Cinemachine-specific code, only the Object operator.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTrackedDolly_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub with the two-operand invoker.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTrackedDolly_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub; the operands stay null throughout.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTrackedDolly_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub for this naming group.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTransposer_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub sharing the common comparison body.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTransposer_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub sharing the common comparison body.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineTransposer_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub; the body does not reference any Cinemachine member, only
        /// UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBlenderSettings_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the Object, Object, bool invoker.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBlenderSettings_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub; its discarded result would be false for these null operands.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineBlenderSettings_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; the same Object operator is referenced here as in every other
        /// op_Implicit stub.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComponentBase_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub for this naming group.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComponentBase_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub matching the equality method above.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineComponentBase_op_Inequality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            _ = temp != temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp, temp2);
            p1.Invoke(null);
        }

        /// <summary>
        /// Conversion stub; as with the rest, temp2 receives false from the null operand.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineExtension_op_Implicit()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            bool temp2;
            temp2 = (bool)temp;
            
            StaticFunctionInvoker<UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
            
            p1.Invoke(null, temp);
            p1.Invoke(null);
        }
        
        /// <summary>
        /// Equality stub; this naming group has conversion and equality stubs but no inequality
        /// stub.
        /// </summary>
        [Preserve]
        public static void Cinemachine_CinemachineExtension_op_Equality()
        {
            UnityEngine.Object temp = default(UnityEngine.Object);
            UnityEngine.Object temp2 = default(UnityEngine.Object);
            // Both operands are null, so Unity's == yields true, which is discarded.
            _ = temp == temp2;
            
            StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool> p1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
            
            // The two-operand call references the argument-taking Invoke form for this closed
            // type.
            p1.Invoke(null, temp, temp2);
            // The null-only call references the remaining Invoke form, completing the pair as in
            // every stub.
            p1.Invoke(null);
        }
    }
}
