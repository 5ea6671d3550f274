using System.Reflection;


namespace Unity.VisualScripting.Generated.Aot {
   public partial class AotStubs {
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Networking_PlayerConnection_PlayerConnection_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Networking_PlayerConnection_PlayerConnection_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_GraphicsSettings_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_GraphicsSettings_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_GraphicsSettings_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineAsset_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineAsset_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineAsset_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_RenderPipelineGlobalSettings_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_SortingGroup_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_SortingGroup_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rendering_SortingGroup_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableAsset_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableAsset_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableAsset_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Experimental_Rendering_RayTracingShader_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableDirector_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableDirector_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Playables_PlayableDirector_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_GUISkin_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_GUISkin_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_GUISkin_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystem_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystem_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystem_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemRenderer_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemRenderer_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemRenderer_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemForceField_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemForceField_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ParticleSystemForceField_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ArticulationBody_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ArticulationBody_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_ArticulationBody_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_PhysicMaterial_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_PhysicMaterial_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_PhysicMaterial_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rigidbody_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rigidbody_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Rigidbody_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Collider_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Collider_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_Collider_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CharacterController_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CharacterController_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CharacterController_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_MeshCollider_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_MeshCollider_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_MeshCollider_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CapsuleCollider_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CapsuleCollider_op_Equality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1==o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_CapsuleCollider_op_Inequality() {
         UnityEngine.Object o1=null;
         UnityEngine.Object o2=null;
         var b1=o1!=o2;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1,o2);
         i1.Invoke(null);
      }
      [UnityEngine.Scripting.Preserve]
      public static void UnityEngine_BoxCollider_op_Implicit() {
         UnityEngine.Object o1=null;
         bool b1=o1;
         var i1=new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo) null);
         i1.Invoke(null,o1);
         i1.Invoke(null);
      }
   }
}
