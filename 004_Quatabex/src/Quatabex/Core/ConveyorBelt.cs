/*
 * Runs a checkout conveyor belt that serves one customer at a time. Update takes the first
 * customer from the queue area once the previous customer has completed checkout. It copies that
 * customer's inventory into a queue and gives them a behavior tree that walks them to the belt and
 * starts the placing coroutine. Placing puts each stack into the last slot, while a single belt
 * loop slides wares toward slot 0, lets the player pick up the front one and empties the belt if
 * the customer leaves. The two loops take turns through a busy flag, and when the belt loop ends
 * the customer becomes the checkout customer.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.UI;
using Quatabex.Utility;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Quatabex.Core
{
	public class ConveyorBelt : MonoBehaviour
	{
		/// <summary>
		/// Belt animation speed; set to 1 over the move duration while a move runs and back to 0
		/// after it.
		/// </summary>
		private static readonly int AnimPropSpeedMul = Animator.StringToHash("SpeedMul");

		[Header("Audio")]
		[SerializeField] private EventReference placedSoundER;
		[SerializeField] private EventReference pickupSoundER;

		[Header("Settings")]
		[SerializeField] private int maxItemCount = 4;
		/// <summary>
		/// One move step is this length divided by maxItemCount - 1, so the defaults give 1.25 / 3,
		/// about 0.42 units.
		/// </summary>
		[SerializeField] private float conveyorBeltLength = 1.25f;
		[SerializeField] private Vector2 conveyorBeltDirection = Vector2.down;
		[SerializeField] private float conveyorBeltMoveDuration = 0.4f;
		[SerializeField] private Ease conveyorBeltMoveEase = Ease.OutQuad;

		[Header("References")]
		[SerializeField] private QueueArea queueArea;
		[SerializeField] private Transform customerUnbaggingWaitingSlot;
		public Collider2D customerServingAreaCollider;
		[SerializeField] private Transform wareCheckoutSlot;
		[SerializeField] private Transform placingWaresSlot;
		[SerializeField] private Animator animator;
		[SerializeField] private ScriptableObjectArchitecture.IntVariable scannerUpgrade;

		[Header("Prefab References")]
		[SerializeField] private UnityEngine.AddressableAssets.AssetReference entityItemGfxAssetReference;

		[Header("Debug")]
		public bool enableDebug = false;

		// PRIVATE
		private EntityItemGfx _entityItemGfxPrefab;
		private Customer _unbaggingCustomer;
		/// <summary>
		/// Items are dequeued as they are placed, and an empty queue is what lets the customer's
		/// behavior tree move on.
		/// </summary>
		private Queue<ItemStack> _customerInventoryQueue;
		/// <summary>
		/// Update assigns no new customer until this one reports hasCompletedCheckout.
		/// </summary>
		private Customer _checkoutCustomer;
		/// <summary>
		/// Held by placing or moving while it runs, so only one of them changes the slot arrays at
		/// a time.
		/// </summary>
		private bool _isConveyorBeltBeingUsed;
		/// <summary>
		/// Keeps a second belt loop from starting when placing starts again.
		/// </summary>
		private bool _isConveyorBeltCoroutineRunning;
		private bool _wantToPickupFirstWare;
		/// <summary>
		/// Parallel arrays: a stack and its graphic share an index and are shifted together.
		/// </summary>
		private ItemStack[] _itemsPlacedOnConveyorBelt;
		private EntityItemGfx[] _itemsPlacedOnConveyorBeltGfx;

		[Header("Asset References")]
		[SerializeField] private ScriptableObjectArchitecture.ShopStatusVariable shopStatusVar;
		[SerializeField] private ScriptableObjectArchitecture.GameEvent customerForciblyLeftConveyorBelt;

		// CACHE
		private CatalogueUI _catalogueUI;

		#region Properties

		public Customer UnbaggingCustomer
		{
			get { return _unbaggingCustomer; }
		}
		public bool CanPickupFirstItem
		{
			get
			{
				// Checks slot 0 only; a ware further back does not count until the belt has moved
				// it forward.
				return _itemsPlacedOnConveyorBelt[0] != null;
			}
		}
		public bool HasItemStackPending
		{
			get
			{
				return FrontMostItemStack != null;
			}
		}
		public ItemStack FrontMostItemStack
		{
			get
			{
				// Scans from the front, so this is the lowest occupied slot, or null on an empty
				// belt.
				for (int i = 0; i < _itemsPlacedOnConveyorBelt.Length; i++)
				{
					if (_itemsPlacedOnConveyorBelt[i] != null)
					{
						return _itemsPlacedOnConveyorBelt[i];
					}
				}

				return null;
			}
		}

		#endregion

		#region External methods

		public void PickupFirstWare()
		{
			// Read only by the belt loop on its next pass, and it always takes slot 0.
			_wantToPickupFirstWare = true;
		}

		#endregion

		#region Unity methods

		private void Awake()
		{
			_itemsPlacedOnConveyorBelt = new ItemStack[maxItemCount];
			_itemsPlacedOnConveyorBeltGfx = new EntityItemGfx[maxItemCount];
		}
		private void Start()
		{
			_catalogueUI = SingletonFindableMonobehavior<CatalogueUI>.Instance;
		}
		private void Update()
		{
			if (!_unbaggingCustomer)
			{
				if (!_checkoutCustomer || _checkoutCustomer.hasCompletedCheckout)
				{
					_unbaggingCustomer = queueArea.GetCustomer(0);

					if (_unbaggingCustomer)
					{
						_unbaggingCustomer.GetComponent<QueueBehavior>().RemoveFromQueue();
						queueArea.FreeWaitingSlot(0);

						_unbaggingCustomer.BlackBoard.SetValue(StaticVariables.BlackBoardKeys.Customer.WaitingForCheckout, 1);

						// Copy Shallow
						_customerInventoryQueue = new Queue<ItemStack>(_unbaggingCustomer.InventoryHolder.Inventory);

						EnqueueCustomerUnbaggingBehavior();

						if (enableDebug)
						{
							Debug.Log("[ConveyorBelt]: New customer assigned to conveyor belt: " + _unbaggingCustomer.Npc.NpcSettings.npcName, _unbaggingCustomer);
						}
					}
				}
			}
		}

		#endregion

		private void EnqueueCustomerUnbaggingBehavior()
		{
			Customer currentCustomer = _unbaggingCustomer;
			currentCustomer.enqueuedInBelt = true; // To lock them in place

			// The selector runs the sequence while the monitor holds; once the shop closes or
			// patience runs out, it falls to the final Do, which only drops the local reference
			// and succeeds.
			CleverCrow.Fluid.BTs.Trees.BehaviorTree customerConveyorBeltBehavior = new CleverCrow.Fluid.BTs.Trees.BehaviorTreeBuilder(currentCustomer.gameObject)
				.Selector("selector")
					.Monitor(new System.Func<bool>[]
					{
						() =>
						{
							return shopStatusVar.Value != ShopStatus.Closed && currentCustomer.currentPatience > float.Epsilon;
						}
					})
					.Sequence("sequence")
						.MoveTo(customerUnbaggingWaitingSlot.position)
						.FaceAt(customerUnbaggingWaitingSlot.up)
						.Do(() =>
					   {
						   // After this, the tree checks every second until the inventory queue is
						   // empty, then walks to the serving area.
						   StartCoroutine(PlaceItemsOnConveyorBeltCoroutine());

						   return CleverCrow.Fluid.BTs.Tasks.TaskStatus.Success;
					   })
						   .RepeatUntilSuccess("repeat until success")
							   .Sequence("sequence")
								   .Condition(() =>
								   {
									   return _customerInventoryQueue.Count == 0;
								   })
								   .Wait(1)
							   .End()
						   .End()
						   .MoveTo(customerServingAreaCollider.transform.position)
						   .Wait(1)
						   .FaceAt(customerServingAreaCollider.transform.up)
					   .End()
					.End()
					.Do(() =>
					{
						currentCustomer = null;

						return CleverCrow.Fluid.BTs.Tasks.TaskStatus.Success;
					})
				.End()
			.Build();

			currentCustomer.HumanController.BehaviorQueue.Enqueue(customerConveyorBeltBehavior);
		}

		private IEnumerator PlaceItemsOnConveyorBeltCoroutine()
		{
			// Placing needs the belt loop to move wares forward, so it starts one if none is
			// running.
			if (!_isConveyorBeltCoroutineRunning)
			{
				StartCoroutine(ConveyorBeltCoroutine());
			}

			Customer customer = _unbaggingCustomer;

			while (_unbaggingCustomer && _unbaggingCustomer == customer && _customerInventoryQueue.Count > 0)
			{
				// Wares are only placed into the last slot, so placing waits until a move clears
				// it. Hesitation is random between the customer's x and y values; for scanner
				// upgrade values other than 0 and 2 it is cut to 60%, so a range of 1 to 2 becomes
				// 0.6 to 1.2.
				if (_itemsPlacedOnConveyorBelt[maxItemCount - 1] == null)
				{
					// Random hesitancy before placing
					Timer hesitancyTimer = new Timer(
						Random.Range(
						_unbaggingCustomer.hesitancy.x * (scannerUpgrade.Value == 0 || scannerUpgrade.Value == 2 ? 1f : 0.6f),
						_unbaggingCustomer.hesitancy.y * (scannerUpgrade.Value == 0 || scannerUpgrade.Value == 2 ? 1f : 0.6f)
						)
					);

					while (_unbaggingCustomer && _unbaggingCustomer == customer && !hesitancyTimer.HasElapsed())
					{
						// Ticks with the customer's own time scale.
						hesitancyTimer.Tick(Time.deltaTime * _unbaggingCustomer.HumanController.timeScale);
						yield return null;
					}

					// Wait until belt is free
					while (_isConveyorBeltBeingUsed)
					{
						yield return null;
					}

					// Checked again because the customer may have left while the belt was busy.
					if (!_unbaggingCustomer || _unbaggingCustomer != customer)
					{
						yield break;
					}

					yield return PlaceWareOnConveyorBeltCoroutine();
				}
				else
				{
					yield return null;
				}
			}
		}
		private IEnumerator ConveyorBeltCoroutine()
		{
			_isConveyorBeltCoroutineRunning = true;

			// && binds tighter than ||, so the loop goes on while wares remain on the belt even
			// after the customer has left or has nothing left to place.
			while (_unbaggingCustomer && _customerInventoryQueue.Count > 0 || _itemsPlacedOnConveyorBelt.Any((stack) => stack != null))
			{
				while (_isConveyorBeltBeingUsed)
				{
					yield return null;
				}

				if (!_unbaggingCustomer || _unbaggingCustomer.currentPatience < float.Epsilon || shopStatusVar.Value == ShopStatus.Closed)
				{
					// Customer either ran out of patience or the shop is closed, forcibly raises customer to go home
					// Forcibly empty the conveyor belt
					customerForciblyLeftConveyorBelt.Raise();

					// Emptying the queue also ends the placing loop and meets the behavior tree's
					// wait condition.
					_customerInventoryQueue.Clear();

					yield return ClearConveyorBeltCoroutine();

					break;
				}

				if (_wantToPickupFirstWare)
				{
					// Pickup first ware and move straight to checkout zone
					_wantToPickupFirstWare = false;
					// Slot 0 may be empty here; the pickup then changes nothing.
					yield return PickupWareCoroutine(0, true);
				}

				// Move front part of conveyor belt if there is an empty area
				if (CanMoveConveyorBelt(out int startingIndex))
				{
					// Only the part behind the first gap moves; the slots in front of it stay put.
					yield return MoveConveyorBeltCoroutine(startingIndex);
				}
				else
				{
					yield return null;
				}
			}

			// Belt no longer used
			// Hold checkout customer until collect is done

			_checkoutCustomer = _unbaggingCustomer;
			// Freeing the belt lets Update take the next customer once this one completes
			// checkout.
			_unbaggingCustomer = null;

			_isConveyorBeltCoroutineRunning = false;
		}
		private IEnumerator ClearConveyorBeltCoroutine()
		{
			List<Coroutine> coroutines = new List<Coroutine>();

			int[] indexes = new int[_itemsPlacedOnConveyorBelt.Length];
			for (int i = 0; i < indexes.Length; i++)
			{
				indexes[i] = i;
			}

			// Wares are cleared in random order; the seed mixes the current milliseconds with this
			// object's instance ID.
			indexes.Shuffle(new System.Random(System.DateTime.Now.Millisecond ^ gameObject.GetInstanceID()));

			for (int i = 0; i < indexes.Length; i++)
			{
				int index = indexes[i];

				if (_itemsPlacedOnConveyorBelt[index] != null)
				{
					// Pickups overlap: each starts 0.2 s after the previous one, and the method
					// then waits for all of them.
					Coroutine pickUpCoroutine = StartCoroutine(PickupWareCoroutine(index, false));

					coroutines.Add(pickUpCoroutine);

					yield return new WaitForSeconds(0.2f);
				}
			}

			foreach (var coroutine in coroutines)
			{
				yield return coroutine;
			}
		}

		public bool CanMoveConveyorBelt(out int startingIndex)
		{
			startingIndex = 0;

			// startingIndex becomes the first empty slot, or maxItemCount when the belt is full.
			// [A, null, B, null] gives 1 and returns true because of B; [A, B, null, null] gives 2
			// and returns false.
			while (startingIndex < maxItemCount && _itemsPlacedOnConveyorBelt[startingIndex] != null)
			{
				startingIndex++;
			}

			for (int i = startingIndex; i < maxItemCount; i++)
			{
				if (_itemsPlacedOnConveyorBelt[i] != null)
				{
					// Found some item to move
					return true;
				}
			}

			return false;
		}

		private IEnumerator PickupWareCoroutine(int index, bool moveToCheckoutArea)
		{
			EntityItemGfx entityItemGfx = _itemsPlacedOnConveyorBeltGfx[index];

			// A slot without a graphic is treated as empty and left as it is.
			if (entityItemGfx)
			{
				SingletonFindableMonobehavior<BeltUI>.Instance.BagWare(_itemsPlacedOnConveyorBelt[index].Item);

				entityItemGfx.EntityItemPickedUpGfx();
				RuntimeManager.PlayOneShot(pickupSoundER);

				_itemsPlacedOnConveyorBeltGfx[index] = null;
				_itemsPlacedOnConveyorBelt[index] = null;

				if (_catalogueUI)
				{
					_catalogueUI.HighlightItem(FrontMostItemStack?.Item);
				}

				if (FrontMostItemStack != null)
				{
					SingletonFindableMonobehavior<BeltUI>.Instance.LiftWare(FrontMostItemStack.Item);
				}

				yield return null;

				if (moveToCheckoutArea)
				{
					// A separate coroutine shows it again at the checkout slot, so the belt loop
					// does not wait for it.
					entityItemGfx.gameObject.SetActive(false);
					StartCoroutine(MoveWareToAfterPaymentSlot(entityItemGfx));
				}
				else
				{
					Destroy(entityItemGfx.gameObject);
				}
			}

			yield return null;
		}

		private IEnumerator MoveWareToAfterPaymentSlot(EntityItemGfx entityItemGfx)
		{
			entityItemGfx.transform.position = wareCheckoutSlot.position;
			entityItemGfx.gameObject.SetActive(true);
			entityItemGfx.EntityItemPlacedOnTopGfx();
			RuntimeManager.PlayOneShot(placedSoundER);

			yield return new WaitForSeconds(0.733f);

			Destroy(entityItemGfx.gameObject);
		}

		private IEnumerator PlaceWareOnConveyorBeltCoroutine()
		{
			_isConveyorBeltBeingUsed = true;

			// Update backend data
			if (_customerInventoryQueue.Count > 0)
			{
				ItemStack itemStack = _customerInventoryQueue.Dequeue();

				// The data slot is filled before the graphic exists; while the prefab loads, the
				// busy flag keeps the belt loop from moving it.
				_itemsPlacedOnConveyorBelt[maxItemCount - 1] = itemStack;

				// Create Entity Gfx
				if (!_entityItemGfxPrefab)
				{
					// Loaded through Addressables on first use and cached for later placements.
					var handle = entityItemGfxAssetReference.LoadAssetAsync<GameObject>();

					yield return new WaitUntil(() => handle.IsDone);

					_entityItemGfxPrefab = handle.Result.GetComponent<EntityItemGfx>();
				}

				EntityItemGfx entityItemGfx = Instantiate(_entityItemGfxPrefab,
					placingWaresSlot.position,
					Quaternion.identity);

				entityItemGfx.UpdateGfx(itemStack);
				entityItemGfx.GetComponent<SpriteRenderer>().sortingOrder = 3;
				entityItemGfx.EntityItemPlacedOnTopGfx();
				RuntimeManager.PlayOneShot(placedSoundER);

				_itemsPlacedOnConveyorBeltGfx[maxItemCount - 1] = entityItemGfx;

				SingletonFindableMonobehavior<BeltUI>.Instance.AddWare(itemStack.Item, itemStack.Quantity);

				// Yield once to let preview lift ware to avoid visual jittering in ware preview UI
				yield return null;

				// Lifts the front ware only if none is lifted yet, as when this is the first ware
				// on an empty belt.
				if (!SingletonFindableMonobehavior<BeltUI>.Instance.wareIsLifted && FrontMostItemStack != null)
				{
					SingletonFindableMonobehavior<BeltUI>.Instance.LiftWare(FrontMostItemStack.Item);
				}
			}

			_isConveyorBeltBeingUsed = false;
		}

		private IEnumerator MoveConveyorBeltCoroutine(int startingIndex)
		{
			// Shadows the field; with scanner upgrade 1 the default 0.4 s becomes 0.24 s.
			float conveyorBeltMoveDuration = this.conveyorBeltMoveDuration;

			if (scannerUpgrade.Value == 1)
			{
				conveyorBeltMoveDuration = this.conveyorBeltMoveDuration * 0.6f;
			}

			SingletonFindableMonobehavior<BeltUI>.Instance.Run(conveyorBeltMoveDuration);
			_isConveyorBeltBeingUsed = true;

			Vector2 moveDistance = Vector2.zero;

			if (maxItemCount > 1)
			{
				// With a single slot there is nowhere to move, so the step stays zero.
				moveDistance = (conveyorBeltLength / (maxItemCount - 1)) * conveyorBeltDirection;
			}

			List<Tween> tweens = new List<Tween>();

			// Move All Data
			for (int i = startingIndex; i < _itemsPlacedOnConveyorBelt.Length; i++)
			{
				EntityItemGfx entityItemGfx = _itemsPlacedOnConveyorBeltGfx[i];

				if (entityItemGfx)
				{
					// A relative move of one step, matching the one-slot array shift below.
					Tween moveTween = entityItemGfx.transform
							.DOMove(moveDistance, conveyorBeltMoveDuration)
							.SetEase(conveyorBeltMoveEase)
							.SetRelative();

					tweens.Add(moveTween);
				}
			}

			// For example, 1 / 0.4 gives 2.5.
			animator.SetFloat(AnimPropSpeedMul, 1f / conveyorBeltMoveDuration);

			for (int i = 0; i < tweens.Count; i++)
			{
				while (tweens[i] != null && tweens[i].active)
				{
					yield return null;
				}
			}

			animator.SetFloat(AnimPropSpeedMul, 0f);

			// Data shifts only after the tweens finish. The slot at startingIndex is empty, so the
			// shift fills it: [A, null, B, C] with startingIndex 1 becomes [A, B, C, null].
			for (int i = startingIndex; i < _itemsPlacedOnConveyorBelt.Length - 1; i++)
			{
				_itemsPlacedOnConveyorBelt[i] = _itemsPlacedOnConveyorBelt[i + 1];
				_itemsPlacedOnConveyorBeltGfx[i] = _itemsPlacedOnConveyorBeltGfx[i + 1];
			}

			_itemsPlacedOnConveyorBelt[maxItemCount - 1] = null;
			_itemsPlacedOnConveyorBeltGfx[maxItemCount - 1] = null;

			if (_catalogueUI)
			{
				_catalogueUI.HighlightItem(FrontMostItemStack?.Item);
			}

			_isConveyorBeltBeingUsed = false;
		}
	}
}
