/*
 * Runs the checkout belt view at a cash register: it moves a dedicated camera in and out, slides a
 * catalogue panel, spawns ware objects on a belt, lets the player lift one, turn it with
 * directional input and confirm a scan, then tweens it into the bag and reports its price to the
 * register. Start must fill the ware dictionary before AddWare is used, and Show or
 * ShowHighlightWareOnly sets the register that Update and the scan sequence call into. Run drives
 * the belt segments and animator for a timed span, and Update winds them down. The manual scan
 * logic in Update is skipped when scannerUpgrade is 0 or 2.
 */
using System.Collections.Generic;
using DG.Tweening;
using FMODUnity;
using Quatabex.Core;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Cursor = UnityEngine.Cursor;

namespace Quatabex.UI
{
    public class BeltUI : SingletonFindableMonobehavior<BeltUI>
    {
        /// <summary>
        /// Segments move left at this speed; FixedUpdate teleports a segment to SegmentResetPos
        /// once it passes segmentEndPos.x.
        /// </summary>
        [SerializeField] private float segmentSpeed;
        [SerializeField] private Vector3 segmentEndPos;
        [SerializeField] private Vector3 SegmentResetPos;
        /// <summary>
        /// Set by LiftWare and cleared on a successful scan or by BagWare; while false, Update
        /// skips all rotation and scan handling.
        /// </summary>
        public bool wareIsLifted;
        public BeltWare liftedWare;
        [SerializeField] private Color scanLightColor;
        [SerializeField] private Color correctScanLightColor;

        /// <summary>
        /// Largest allowed difference, in degrees, between the chosen ware rotation and the barcode
        /// target for a scan to succeed.
        /// </summary>
        [Header("Settings")] [SerializeField] private int acceptableBarcodeAngle = 15;
        [SerializeField] private float scanLightIntensityIdle = 0.5f;
        [SerializeField] private float scanLightIntensityScanning = 1.7f;

        [Header("Audio")] [SerializeField] private EventReference beepFmodER;
        [SerializeField] private EventReference errorFmodER;
        [SerializeField] private StudioEventEmitter transitionSound;

        [Header("References")]
        [SerializeField] private UIExplainer uiExplainer;
        [SerializeField] private Animator beltAnimator;
        [SerializeField] private IntVariable scannerUpgrade;
        [SerializeField] private Camera beltCamera;
        [SerializeField] private List<Rigidbody2D> segments;
        [SerializeField] private Transform wareLiftPos;
        [SerializeField] private Transform wareScanPos;
        [SerializeField] private Transform wareSpawnPos;
        [SerializeField] private Transform wareBagPos;
        [SerializeField] private Transform cameraHidePos;
        [SerializeField] private Transform cameraShowPos;
        [SerializeField] private Transform cameraRegisterPos;
        [SerializeField] private List<BeltWare> warePrefabs;
        [SerializeField] private TextMeshPro quantityTMP;
        [SerializeField] private Material highlightMat;
        [SerializeField] private Light2D scanLight;
        [SerializeField] private SpriteRenderer wareShadowRenderer;
        [SerializeField] private LayerMask beltMask;
        [SerializeField] private LayerMask wareMask;
        [SerializeField] private LayerMask highlightWareMask;

        [SerializeField] private GameObject cataloguePanel;
        /// <summary>
        /// The panel tween is kept so ShowCatalogue and HideCatalogue can kill it before starting
        /// another.
        /// </summary>
        private Tween _mainPanelTween;
        private RectTransform _rectTransform;
        private Vector2 _closedPanelFromPosition;

        /// <summary>
        /// Maps an item StringId to the prefab spawned for it; filled once in Start.
        /// </summary>
        private Dictionary<string, BeltWare> _wareDictionary;
        private List<BeltWare> _beltWares;
        /// <summary>
        /// Index of the segment FixedUpdate currently watches; it cycles 0, 1, 2.
        /// </summary>
        private int index = 0;
        private PlayerInputActions _inputActions;
        /// <summary>
        /// Set by the Confirm input callback and cleared at the end of every Update, so one press
        /// counts for one frame.
        /// </summary>
        private bool _confirm;
        private CashRegister _cashRegister;
        /// <summary>
        /// Seconds left before Update stops the belt; Run sets it.
        /// </summary>
        private float _beltTimer;
        private bool _beltRunning;

        /// <summary>
        /// Tweened value that Update copies to the belt animator's speed.
        /// </summary>
        private float beltSpeed;

        private Vector2 _inputDir;
        /// <summary>
        /// Starts at 180, the largest possible difference, so no scan passes before an angle is
        /// computed.
        /// </summary>
        private float _angleDif = 180f;

        private enum Direction
        {
            Up,
            Down,
            Left,
            Right,
            None
        }

        private Direction _lastDir;
        /// <summary>
        /// Counts down in Update while a ware is lifted; rotation and confirm are ignored until it
        /// reaches zero.
        /// </summary>
        private float _confirmCooldown;
        private Tween _wareRotateTween;
        /// <summary>
        /// True from a successful scan until the bagging sequence finishes; LiftWare returns early
        /// while it is set.
        /// </summary>
        private bool _isScanningAndBagging;
        /// <summary>
        /// Rotation the player chose for the lifted ware, compared with the item type's barcode
        /// angle.
        /// </summary>
        private int _angle;

        protected override void Awake()
        {
            base.Awake();

            _rectTransform = cataloguePanel.GetComponent<RectTransform>();
            Vector2 panelSize = _rectTransform.sizeDelta;
            // The closed position lies one panel width left of the anchor, so the panel slides in
            // from the left.
            _closedPanelFromPosition = new Vector2(-panelSize.x, 0);
            _inputActions = new PlayerInputActions();
            _inputActions.CashRegisterScan.Confirm.started += _ =>
            {
                if(GamepadManager.InputEnabled) _confirm = true;
            };

            _inputActions.CashRegisterScan.Confirm.started += _ =>
            {
                if(GamepadManager.InputEnabled) _confirm = true;
            };

            // Calling Hide here starts the view with the camera at its hidden position and
            // disabled, input off and the catalogue panel sliding out.
            Hide();
        }

        private void Start()
        {
            // Dictionary.Add throws if two prefabs share an item StringId.
            _wareDictionary = new Dictionary<string, BeltWare>();
            _beltWares = new List<BeltWare>();
            foreach (BeltWare bw in warePrefabs)
            {
                _wareDictionary.Add(bw.item.StringId, bw);
            }
        }

        public void Show(CashRegister cashRegister)
        {
            _cashRegister = cashRegister;
            
            // Shows the highlight, belt and ware layers together, unlike ShowHighlightWareOnly,
            // which shows only the highlight layer.
            beltCamera.cullingMask = (int)highlightWareMask + (int)beltMask + (int)wareMask; 
            
            beltCamera.enabled = true;
            beltCamera.transform.DOMove(cameraShowPos.position, 0.5f).SetUpdate(true).SetEase(Ease.OutBack).OnComplete(() => beltCamera.enabled = true);

            transitionSound.Play();

            _lastDir = Direction.None;
            InventoryManagerUI.Instance.HideUI(true);

            // Enable UI Explainer if first time using cash register
            if (GlobalDataManager.Instance.hasOpenedScanner == false)
            {
                // The flag is set before explaining, so the explainer appears only the first time
                // the scanner opens.
                GlobalDataManager.Instance.hasOpenedScanner = true;
                uiExplainer.gameObject.SetActive(true);
                uiExplainer.Explain();
            }

            _inputActions.Enable();

            ShowCatalogue();
        }

        public void ShowHighlightWareOnly(CashRegister cashRegister)
        {
            _cashRegister = cashRegister;
            
            beltCamera.cullingMask = (int)highlightWareMask; 
            
            beltCamera.enabled = true;
            beltCamera.transform.DOMove(cameraRegisterPos.position, 0.5f).SetUpdate(true).SetEase(Ease.OutExpo).OnComplete(() => beltCamera.enabled = true);

            transitionSound.Play();
            InventoryManagerUI.Instance.HideUI(true);
        }

        public void Hide()
        {
            HideCatalogue();
            _inputActions.Disable();
            InventoryManagerUI.Instance.HideUI(false);
            beltCamera.transform.DOMove(cameraHidePos.position, 0.5f).SetUpdate(true).SetEase(Ease.OutExpo).OnComplete(() => beltCamera.enabled = false);
            transitionSound.Play();
        }

        private void Update()
        {
            // The timer counts down; once it drops below zero while the belt is running, the speed
            // is tweened to 0 over 0.1 seconds and all segments stop.
            if (_beltTimer > 0)
            {
                _beltTimer -= Time.deltaTime;
            }
            else if(_beltRunning && _beltTimer < 0)
            {
                _beltRunning = false;
                DOTween.To(() =>
                {
                    return beltSpeed;
                }, x =>
                {
                    beltSpeed = x;
                }, 0f, 0.1f).SetUpdate(true).SetEase(Ease.InExpo);

                foreach (Rigidbody2D segment in segments)
                {
                    segment.velocity = Vector2.zero;
                }
            }

            // Run's InBack ease dips below its start value, so a tween up from 0 can give a
            // negative speed; it is clamped to 0 before reaching the animator.
            if (beltSpeed != beltAnimator.speed)
            {
                if(beltSpeed < 0) beltSpeed = 0;
                beltAnimator.speed = beltSpeed;
            }

            if (scannerUpgrade.Value == 0 || scannerUpgrade.Value == 2) return;

            // While the register reports a checkout customer, ServeCustomer is called again every
            // frame.
            if(_cashRegister != null && _cashRegister.CheckoutCustomer) _cashRegister.ServeCustomer();

            // With no lifted ware, a pending confirm is dropped so it cannot fire a scan once a
            // ware is lifted.
            if (!wareIsLifted || !liftedWare)
            {
                _confirm = false;
                return;
            }

            _confirmCooldown -= Time.deltaTime;

            _inputDir = _inputActions.CashRegisterScan.Direction.ReadValue<Vector2>();

            // Ignores stick input shorter than about 0.16 (squared length 0.025) as a deadzone.
            if (_inputDir.sqrMagnitude >= 0.025f)
            {
                Direction invMoveDir = GetClosestDirection(_inputDir);

                // Each direction maps to a fixed z rotation: Up 180, Down 0, Left 90, Right -90.
                int deltaAngle = 0;
                
                switch (invMoveDir)
                {
                    case Direction.Up:
                        deltaAngle = 180;
                        break;
                    case Direction.Down:
                        deltaAngle = 0;
                        break;
                    case Direction.Left:
                        deltaAngle = 90;
                        break;
                    case Direction.Right:
                        deltaAngle = -90;
                        break;
                }

                // The ware turns only when the direction changes, so holding a direction does not
                // restart the tween every frame.
                if (invMoveDir != _lastDir && _confirmCooldown <= 0)
                {
                    _lastDir = invMoveDir;
                   
                    _wareRotateTween?.Kill();
 
                    _wareRotateTween = liftedWare.transform.DORotate(new Vector3(0, 0, deltaAngle), 0.15f).SetUpdate(true).SetEase(Ease.OutBack);

                    _angle = deltaAngle;
                }
            }

            // The target is the type's angle plus 180, and Quaternion.Angle returns 0 to 180.
            // Example: Processed gives 270 + 180 = 450, the same as 90, so pressing Left (90)
            // yields a difference of 0 and passes; Drinks needs Up, AnimalProducts Down and
            // Produce Right.
            _angleDif = Quaternion.Angle(Quaternion.AngleAxis(_angle, Vector3.up), Quaternion.AngleAxis(CommercialItem.TypeToAngle(liftedWare.item.Type) + 180, Vector3.up));

            if (_confirm && _confirmCooldown <= 0)
            {
                LightScanner(scanLightIntensityScanning, scanLightColor);
                if (Mathf.Abs(_angleDif) <= acceptableBarcodeAngle)
                {
                    // Resetting the cooldown, difference and last direction means the next ware
                    // needs fresh input before it can pass.
                    _confirmCooldown = 0.4f;
                    _angleDif = 180f;
                    _lastDir = Direction.None;
                    
                    LightScanner(scanLightIntensityScanning, correctScanLightColor);
                    wareShadowRenderer.DOFade(0f, 1f).SetUpdate(true).SetEase(Ease.InOutQuad);
                    // Clearing wareIsLifted at once stops Update from handling this ware while the
                    // sequence plays.
                    wareIsLifted = false;
                    _isScanningAndBagging = true;

                    // The ware taps the scanner in 0.05 s and beeps, returns to the lift point in
                    // 0.1 s, then moves to the bag in 0.25 s.
                    Sequence seq = DOTween.Sequence();
                    seq.Append(liftedWare.transform.DOMove(wareScanPos.position, 0.05f).SetUpdate(true).SetEase(Ease.InOutQuad).OnComplete(() =>
                    {
                        RuntimeManager.PlayOneShot(beepFmodER);
                        LightScanner(scanLightIntensityScanning, correctScanLightColor);

                    }));
                    seq.Append(liftedWare.transform.DOMove(wareLiftPos.position, 0.1f).SetUpdate(true).SetEase(Ease.OutQuad));
                    seq.Append(liftedWare.transform.DOMove(wareBagPos.position, 0.25f).SetUpdate(true).SetEase(Ease.InOutQuad));
                    
                    seq.OnComplete(() =>
                    {
                        _isScanningAndBagging = false;
                        // Reads liftedWare when the sequence ends; LiftWare cannot replace it
                        // meanwhile because _isScanningAndBagging is set. The price is the item's
                        // purchase price times the stacked quantity.
                        _cashRegister.ConfirmPartialPrice(liftedWare.item.CustomerPurchasePrice * liftedWare.quantity);
                        LightScanner(scanLightIntensityIdle, scanLightColor);
                    });
                    
                }
                else
                {
                    // A failed scan bumps the ware against the scanner and back, plays the error
                    // sound and blocks input for 0.5 seconds.
                    _confirmCooldown = 0.5f;
                    liftedWare.transform.DOMove(wareScanPos.position, 0.25f).SetUpdate(true).SetEase(Ease.OutBack).OnComplete(() =>
                    {
                        liftedWare.transform.DOMove(wareLiftPos.position, 0.25f).SetUpdate(true).SetEase(Ease.InOutSine).OnComplete(() =>
                        {
                            LightScanner(scanLightIntensityIdle, scanLightColor);
                        });
                    });
                    RuntimeManager.PlayOneShot(errorFmodER);
                }
            }

            _confirm = false;
        }
        
        

        private void FixedUpdate()
        {
            // The modulo cycles through the first three segments, resetting each in turn once it
            // passes the end x.
            if (segments[index].position.x < segmentEndPos.x)
            {
                segments[index].position = SegmentResetPos;
                index = (index + 1) % 3;
            }
        }

        public void AddWare(Item item, int quantity)
        {
            // Items with no prefab in the dictionary spawn nothing.
            _wareDictionary.TryGetValue(item.StringId, out var bw);
            if (bw)
            {
                // New wares appear at zero scale with a random z rotation and pop up to scale 2 in
                // 0.1 seconds.
                var addedWare = Instantiate(bw,wareSpawnPos.position,Quaternion.identity);
                addedWare.transform.localScale = Vector3.zero;
                addedWare.transform.Rotate(new Vector3(0, 0, Random.Range(-180f, 180f)));
                addedWare.transform.DOScale(2f, 0.1f).SetUpdate(true).SetEase(Ease.OutBack);
                addedWare.quantity = quantity;
                _beltWares.Add(addedWare);
            }
        }

        public void LiftWare(Item item)
        {
            // No ware can be lifted while a scanned ware is still moving into the bag.
            if(_isScanningAndBagging) return;
            for (int i = _beltWares.Count - 1; i >= 0; i--)
                if (_beltWares[i] != null && _beltWares[i].item.StringId == item.StringId)
                {
                    _beltWares[i].DisablePhysics();
                    _beltWares[i].ShowBarcode();
                    _confirmCooldown = 0.3f;
                    _beltWares[i].transform.DOMove(wareLiftPos.position, 0.3f).SetUpdate(true).SetEase(Ease.OutBack);
                    wareShadowRenderer.DOFade(1f, 1f).SetUpdate(true).SetEase(Ease.InOutQuad);
                    wareIsLifted = true;
                    liftedWare = _beltWares[i];
                    // The starting angle is the ware's current random rotation, so a scan can pass
                    // without any input if it already lines up.
                    _angle = (int)liftedWare.transform.rotation.eulerAngles.z;
                    quantityTMP.text = liftedWare.quantity.ToString();
                    liftedWare.ChangeMask(18);

                    // With scannerUpgrade 0 or 2 the barcode is hidden and the ware is turned
                    // upright, because Update's manual scan does not run in those modes.
                    if (scannerUpgrade.Value == 0 || scannerUpgrade.Value == 2)
                    {
                        liftedWare.HideBarcode();
                        liftedWare.transform.DORotate(new Vector3(0, 0, 0), 0.5f).SetUpdate(true).SetEase(Ease.OutBack);
                    }
                }
        }

        public void BagWare(Item item)
        {
            RuntimeManager.PlayOneShot(beepFmodER);
            // Runs in reverse so removal of the list item doesn't mess things up
            for (int i = _beltWares.Count - 1; i >= 0; i--)
                if (_beltWares[i] != null && _beltWares[i].item.StringId == item.StringId)
                {
                    _beltWares[i].EnablePhysics();
                    _beltWares[i].HideBarcode();
                    // Bagging puts the scanner light back to its idle state, the same state a
                    // successful manual scan ends in.
                    LightScanner(scanLightIntensityIdle, scanLightColor);

                    _beltWares[i].transform.DOMove(wareBagPos.position, 0.5f).SetUpdate(true).SetEase(Ease.OutBack);
                    _beltWares.RemoveAt(i);
                    wareIsLifted = false;
                    liftedWare = null;
                    quantityTMP.text = "";
                }
        }

        private void LightScanner(float intens, Color col)
        {
            scanLight.intensity = intens;
            scanLight.color = col;
        }

        public void Run(float runtime)
        {
            _beltRunning = true;
            // The belt keeps running 0.3 seconds longer than asked before Update stops it.
            _beltTimer = runtime + 0.3f;
            foreach (Rigidbody2D segment in segments)
            {
                segment.velocity = Vector2.left * segmentSpeed;
            }

            // The animator speed tweens to 1.5 over 0.2 seconds while the segment bodies move at
            // full speed at once.
            DOTween.To(() =>
            {
                return beltSpeed;
            }, x =>
            {
                beltSpeed = x;
            }, 1.5f, 0.2f).SetUpdate(true).SetEase(Ease.InBack);
        }

        private void OnDrawGizmos()
        {
            Gizmos.color = Color.white;
            if(wareSpawnPos) Gizmos.DrawWireSphere(wareSpawnPos.position, 0.5f);

            if (wareLiftPos) Gizmos.DrawWireSphere(wareLiftPos.position, 0.5f);
            
            if(wareBagPos) Gizmos.DrawWireSphere(wareBagPos.position, 0.5f);
            
            if(wareScanPos) Gizmos.DrawWireSphere(wareScanPos.position, 0.5f);


            if(cameraHidePos) Gizmos.DrawWireSphere(cameraHidePos.position, 0.5f);
            
            if(cameraShowPos) Gizmos.DrawWireSphere(cameraShowPos.position, 0.5f);

            // For the lifted ware, draws its up axis and a sphere one unit from its centre along
            // down rotated by the type's barcode angle.
            if (liftedWare)
            {
                Quaternion barRot = Quaternion.AngleAxis(CommercialItem.TypeToAngle(liftedWare.item.Type), Vector3.forward);

                Vector3 barPos = liftedWare.transform.position + (barRot * Vector3.down);

                Gizmos.color = Color.green;
                Gizmos.DrawLine(liftedWare.transform.position, liftedWare.transform.position + liftedWare.transform.up);
                Gizmos.DrawSphere(barPos, 0.2f);
                Gizmos.DrawSphere(liftedWare.transform.position, 0.2f);
            }
        }

        protected override void OnDestroy()
        {
            // The shine values are reset on the material asset so it does not keep the last glow
            // settings after this object is gone.
            highlightMat.SetFloat("_ShineGlow", 0);
            highlightMat.SetFloat("_ShineRotate", 0);
            // The null checks let destruction work even if Awake never created the input actions.
            _inputActions?.Disable();
            _inputActions?.Dispose();
            base.OnDestroy();
        }

        private Direction GetClosestDirection(Vector2 inputDir)
        {
            if (inputDir == Vector2.zero) return Direction.None;

            // The larger axis wins and ties go vertical, so (0.5, 0.5) gives Up.
            if (Mathf.Abs(inputDir.x) > Mathf.Abs(inputDir.y))
                return inputDir.x > 0 ? Direction.Right : Direction.Left;

            return inputDir.y > 0 ? Direction.Up : Direction.Down;
        }
        
        
        public void ShowCatalogue()
        {
            cataloguePanel.SetActive(true);
            transitionSound.Play();
            _mainPanelTween?.Kill();
            
            // The panel snaps to the closed spot first, so the slide-in always starts from the
            // left, even if a hide was halfway done.
            _rectTransform.anchoredPosition = _closedPanelFromPosition;
            
            _mainPanelTween = _rectTransform.DOAnchorPos(Vector2.zero, 0.25f).SetUpdate(true).SetEase(Ease.OutBack);
        }
        
        public void HideCatalogue()
        {
            transitionSound.Play();
            _mainPanelTween?.Kill();
            
            // The panel is deactivated only after the slide-out ends, so it stays visible while it
            // moves.
            _rectTransform.anchoredPosition = Vector2.zero;
            
            _mainPanelTween = _rectTransform.DOAnchorPos(_closedPanelFromPosition, 0.25f).SetUpdate(true).SetEase(Ease.InQuad).OnComplete(() =>
            {
                cataloguePanel.SetActive(false);
            });
        }
    }
}
