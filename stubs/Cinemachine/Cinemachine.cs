// Stand-in for Cinemachine 2.x (not available here): virtual cameras that follow their target, and a brain that puts
// the live one (highest Priority among enabled, the latest enabled on a tie) on its Camera each LateUpdate, shaken
// by the impulse sources.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace Cinemachine
{
    [Serializable]
    public struct LensSettings
    {
        public float OrthographicSize;
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        internal static readonly List<CinemachineVirtualCamera> Enabled = new();

        public int m_Priority = 10;
        public Transform m_Follow;
        public LensSettings m_Lens = new LensSettings { OrthographicSize = 10f };

        public int Priority { get => m_Priority; set => m_Priority = value; }
        public Transform Follow { get => m_Follow; set => m_Follow = value; }

        // The pipeline components (body) are added to this camera's own GameObject here.
        public T GetCinemachineComponent<T>() where T : CinemachineComponentBase => GetComponent<T>();

        void OnEnable() { Enabled.Remove(this); Enabled.Add(this); }
        void OnDisable() => Enabled.Remove(this);
        void OnDestroy() => Enabled.Remove(this);

        // Moves onto the Follow target's x,y (keeping its own z), without damping.
        internal void UpdateCameraState()
        {
            if (m_Follow == null) return;
            var p = m_Follow.position;
            transform.position = new Vector3(p.x, p.y, transform.position.z);
        }

        internal static CinemachineVirtualCamera Live()
        {
            CinemachineVirtualCamera best = null;
            foreach (var v in Enabled.Where(v => v != null && v.isActiveAndEnabled))
                if (best == null || v.m_Priority >= best.m_Priority) best = v;
            return best;
        }
    }

    public abstract class CinemachineComponentBase : MonoBehaviour { }

    public class CinemachineTransposer : CinemachineComponentBase
    {
        public float m_XDamping = 1f;
        public float m_YDamping = 1f;
    }

    public class CinemachineFramingTransposer : CinemachineComponentBase
    {
        public float m_XDamping = 1f;
    }

    [Serializable]
    public struct CinemachineBlendDefinition
    {
        public float m_Time;
    }

    public class CinemachineBlenderSettings : ScriptableObject
    {
        [Serializable]
        public struct CustomBlend
        {
            public CinemachineBlendDefinition m_Blend;
        }

        public CustomBlend[] m_CustomBlends;
    }

    // Put on the main camera: updates the virtual cameras, moves itself onto the live one (shaken while an impulse
    // lasts), then raises CinemachineCore.CameraUpdatedEvent.
    public class CinemachineBrain : MonoBehaviour
    {
        [Serializable]
        public class BrainEvent : UnityEvent<CinemachineBrain> { }

        internal float _amplitude, _shakeUntil;
        Vector3 _shake;

        void LateUpdate()
        {
            transform.position -= _shake;
            foreach (var v in CinemachineVirtualCamera.Enabled.ToArray())
                if (v != null && v.isActiveAndEnabled) v.UpdateCameraState();
            var live = CinemachineVirtualCamera.Live();
            if (live != null)
            {
                var p = live.transform.position;
                transform.position = new Vector3(p.x, p.y, transform.position.z);
                var cam = GetComponent<Camera>();
                if (cam != null) cam.orthographicSize = live.m_Lens.OrthographicSize;
            }
            _shake = Time.time < _shakeUntil ? new Vector3(Time.frameCount % 2 == 0 ? _amplitude : -_amplitude, 0, 0) : Vector3.zero;
            transform.position += _shake;
            CinemachineCore.CameraUpdatedEvent.Invoke(this);
        }
    }

    public static class CinemachineCore
    {
        public static CinemachineBrain.BrainEvent CameraUpdatedEvent = new();
    }

    [Serializable]
    public class CinemachineImpulseDefinition
    {
        public float m_AmplitudeGain = 1f;
        public EnvelopeDefinition m_TimeEnvelope = new EnvelopeDefinition { m_SustainTime = 0.2f };
    }

    [Serializable]
    public struct EnvelopeDefinition
    {
        public float m_SustainTime;
    }

    // Generating an impulse prints `[camera] shake AMPLITUDE for SECONDS s`; the brain shakes the main camera by the
    // amplitude, to and fro each frame, for the sustain time.
    public class CinemachineImpulseSource : MonoBehaviour
    {
        public CinemachineImpulseDefinition m_ImpulseDefinition = new();

        public void GenerateImpulse()
        {
            float amplitude = m_ImpulseDefinition.m_AmplitudeGain, seconds = m_ImpulseDefinition.m_TimeEnvelope.m_SustainTime;
            Console.WriteLine($"[camera] shake {amplitude:0.##} for {seconds:0.##} s");
            var brain = FindObjectOfType<CinemachineBrain>();
            if (brain != null) (brain._amplitude, brain._shakeUntil) = (amplitude, Time.time + seconds);
        }
    }
}
