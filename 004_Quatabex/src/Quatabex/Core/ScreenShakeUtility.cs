/*
 * Screen-shake singleton wrapping a Cinemachine impulse source on the same object. Shake fires one
 * impulse with the given amplitude and sustain time. StartShaking and StopShaking toggle a
 * continuous mode in which Update fires a 0.2 s impulse each time the timer elapses. The static
 * useSceenShake flag blocks both Shake and StartShaking.
 */
using Cinemachine;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class ScreenShakeUtility : SingletonFindableMonobehavior<ScreenShakeUtility>
    {
        public static bool useSceenShake = true;

        [SerializeField] private float defaultSustainTime = 0.2f;
    
        // Components
        private Camera _camera;
        private CinemachineImpulseSource _impulseSource;
    
        //Adjusting gameplay for screenshake
        private bool _isShaking;
    
        private float _amplitude;
    
        private Timer _timer;

        protected override void Awake()
        {
            //Call our base interface which will set the _instance for us.
            base.Awake();
        
            _timer = new Timer(defaultSustainTime);
            //resetting timer
            _timer.Complete();

            _camera = GetComponent<Camera>();
            _impulseSource = GetComponent<CinemachineImpulseSource>();
        }
    
        private void Update()
        {
            // Each elapsed interval fires a new impulse and resets the timer, repeating for as
            // long as _isShaking stays set.
            if (_isShaking && _timer.HasElapsed())
            {
                Shake(_amplitude, 0.2f);
                _timer.Reset();
            }

            //Ticking the counters
            _timer.Tick(Time.deltaTime);
        }
    
        public void Shake(float amplitude = 1f, float sustainTime = 0.2f)
        {
            if (!useSceenShake)
            {
                return;
            }
            _impulseSource.m_ImpulseDefinition.m_AmplitudeGain = amplitude;
            _impulseSource.m_ImpulseDefinition.m_TimeEnvelope.m_SustainTime = sustainTime;
            _impulseSource.GenerateImpulse();
        }
    
        public void StartShaking(float amplitude)
        {
            if (!useSceenShake)
            {
                return;
            }

            // Only stores the amplitude, and the first impulse comes from Update. StopShaking is
            // not gated by useSceenShake, so shaking can always be turned off.
            _amplitude = amplitude;
            _isShaking = true;
        }
    
        public void StopShaking()
        {
            _isShaking = false;
        }
    }
}
