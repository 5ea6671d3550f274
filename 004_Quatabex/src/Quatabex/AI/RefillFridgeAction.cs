using Bhik95.Grids;
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Trees;
using Quatabex.Core;
using Quatabex.Utility;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Quatabex.AI
{
    public class RefillFridgeAction : IAction
    {
        // member variables
        readonly Fridge _fridge;
        public string itemId;
        Vector2Int[] _openSpaces = new Vector2Int[8];

        // constructor arguments are provided by the caller after instantiation (refer to the calling class CreateVisitShelfAction)
        public RefillFridgeAction(Fridge fridge)
        {
            _fridge = fridge;
        }

        // to execute an action, we have access to the calling OptionInstance, which has information on the caller, the target 
        public void Execute(OptionInstance optionInstance)
        {
            
            Employee employee = optionInstance.Agent.GetGameObject().GetComponent<Employee>();

            CustomerAgent customerAgent = optionInstance.Agent;

            // checking to see if the shelf itself has an item stored in it and storing that item, if there isn't then STOP!
            if (_fridge.ItemStack is not { } itemStackInFridge) return;

            Item item = itemStackInFridge.Item;
            if (item == null) return;

            // creating a new item stack, with that item and quantity being a manual turnoff number of items to be uploaded in case of false positives
            ItemStack itemStack = new ItemStack(item, 5);

            // store list of all crates with the stock of the item we are looking for
            List<Shelf> crateList = Shop.Instance.crateDictionary[itemStack.Item.StringId];
            // create variables to house the best crate we find during the loops
            float actualCost = float.MaxValue;
            Shelf crateChosen = null;

            // loop through each possible crate to see if they are reachable and find the shortest path
            foreach (Shelf crate in crateList)
            {
                // Make sure the crate can be reached by the employee
                if (CanReachTarget(employee.transform, crate.transform))
                {
                    // Sets the shortest distance from the crate we want to access to the highest possible float value possible
                    float shortestDistanceFromCrate = float.MaxValue;
                    // Store index integer value for open spaces for use in later calculations
                    int shortestDistanceIndex = -1;

                    // loop through the possible accessible spaces next to the crate to find the shortest distance to one of them
                    for (int index = 0; index < _openSpaces.Length; index++)
                    {
                        // Check that the open space we are trying to find on the list has a value in it. The max of 8 is if we are accessing from all 8 directions.
                        if (_openSpaces[index] != Vector2Int.zero)
                        {
                            // calculates the distance between the employee and the accessible spot by real world coordinate, not grid. May need to change this in future if too taxing.
                            float distance = Vector2.Distance(employee.transform.position, crate.transform.position + (Vector3Int)_openSpaces[index]);
                            // if that distance is shorter than previous compares, store the distance as the shorest and the reference to the index
                            if (distance < shortestDistanceFromCrate)
                            {
                                shortestDistanceFromCrate = distance;
                                shortestDistanceIndex = index;
                            }
                        }
                    }

                    // if there was a valid accessible spot for that particular cratecreate a new search for us to analyze things by grid coordinates
                    if (shortestDistanceIndex != -1)
                    {
                        BasicGridXZ<bool> occlusionGrid = World.Instance.RegionSystem.OcclusionGrid;
                        IGridXZ<AreaType> areaTypeGrid = World.Instance.AreaTypeGrid;
                        // also set the employee position on a grid coordinate
                        Vector2Int coordinatesTarget = World.Instance.CoordinateConverter.WorldToGrid(optionInstance.Agent.GetPosition(), false);
                        Vector2Int crateSpot = World.Instance.CoordinateConverter.WorldToGrid(crate.transform.position, false) + _openSpaces[shortestDistanceIndex];

                        // a star search by the grid from employee position to accessible crate spot
                        Bhik95.Graph.GraphOperations.AStarSearch(
                            World.Instance.RegionSystem.GridGraph,
                            coordinatesTarget,
                            pos =>
                            pos == crateSpot
                            && !customerAgent.excludedAreaTypes.Contains(areaTypeGrid[pos]),
                            edge => 1f,
                            destination => 0f,
                            edge => !occlusionGrid[edge.Destination],
                            out var pathResult);


                        // if we found a path to the crate and that pool is shorter than any other path to a crate, note that crate down
                        if (pathResult is not null && pathResult.TotalCost < actualCost)
                        {
                            actualCost = pathResult.TotalCost;
                            crateChosen = crate;
                        }
                    }
                }
            }

            // Create and build the tree for the Sequence Selector
            customerAgent.refillCounter = 0;
            BehaviorTree thisTree = new BehaviorTreeBuilder(employee.gameObject)
                .Sequence("sequence")
                    .Selector("selector")
                        // if employee has enough items or crate can not be reached, then leave the sequence, else walk to crate and pickup items
                        .Condition("Employee has Items?", () =>

                        {
                            int fridgeSpace;
                            // check if there is an item in the shelf, if there is, store it and get the current quantity in the fridge. else, just count the space as full
                            if (_fridge.ItemStack is not null)
                            {
                                fridgeSpace = _fridge.capacity - _fridge.ItemStack.Quantity;
                            }
                            else
                            {
                                fridgeSpace = _fridge.capacity;
                            }

                            int inventoryItemCount = employee.InventoryHolder.Inventory.GetItemCount(itemStack.Item);

                            if (inventoryItemCount > 0)
                            {
                                customerAgent.refillCounter += inventoryItemCount;
                            }

                            if (inventoryItemCount >= fridgeSpace || crateChosen == null && inventoryItemCount > 0)
                            {
                                return true;
                            }
                                
                            else
                            {
                                
                                return false;

                            }

                        })

                    // if employees does not have enough items or crate is not found or we cant reach the crate, then we are checking this branch of the selector
                    .Sequence("sequence")
                        // Check1: crate exists?
                        .Condition("CrateChosen Exists?", () =>
                        {
                            return crateChosen != null;
                        })
                        // Check2: can reach crate?
                        .Condition("Can Reach Condition", () =>
                        {
                            return crateChosen != null && CanReachSurroundingCellsWithPathfindingOptOut.CheckAllSurrounding(optionInstance.Agent.GetPosition(), crateChosen.transform.position);
                        })
                    // if those conditions have resulted in true, then we are ready for the next branch which is walking to the crate, picking up an item and leaving.
                    .GetCloseToTarget(() =>
                    {
                        return crateChosen != null ? crateChosen.gameObject : null;
                    }, proximityThreshold: 1.5f, pathfindingRefreshDelay: 0.5f)
                    .FaceAtTarget(() =>
                    {
                        return crateChosen != null ? crateChosen.transform : null;
                    })
                    // the signal to return to the shelf regardless of the completion of this step
                    .ReturnSuccess("return success")
                    // sequence never ends in order to keep sampling until the employee has enough items or no more items exist
                    .RepeatUntilFailure("repeat until failure")
                    .Sequence("sequence")
                        // Check1: reached crate
                        .WaitTime(employee.WorkModifier)
                        // Check2: crate has Item?
                        .Condition("Crate has Item?", () =>
                        {
                            if (crateChosen.EntityItem != null && crateChosen.EntityItem.ItemStack is not null && crateChosen.EntityItem.ItemStack.Quantity > 0)
                            {
                                return true;
                            }
                            else
                            {
                                
                                return false;
                            }

                        })
                        // interact with the EntityItem of the crate
                        .PickupItems(() =>
                        {
                            return crateChosen != null ? crateChosen.EntityItem : null;
                        })
                        .Wait(1)
                        .Condition("Pickup Check", () =>
                        {
                            return PickupCheck(customerAgent);
                        })
                // end the sequence
                .End()
                // end the repeat until failure
                .End()
                // end the return success
                .End()
                // end the sequence
                .End()
                // end the selector
                .End()
            // make sure the target can still be reached
            .Condition("Can Reach Condition", () =>
            {
                return optionInstance.Target != null && CanReachSurroundingCellsWithPathfindingOptOut.CheckAllSurrounding(optionInstance.Agent.GetPosition(), optionInstance.Target.GetPosition());
            })
            // return back to the shelf and add the item
            .GetCloseToTarget(_fridge.gameObject, proximityThreshold: 1.5f, pathfindingRefreshDelay: 0.5f)
            .FaceAtTarget(_fridge.transform)
            .ReturnSuccess("return success")
            .RepeatUntilFailure("repeat until failure")
                .Sequence("sequence")
                    // Check1: we knew that we had the items in our inventory before we left, so we want to make sure what we thought is what we actually still have
                    .WaitTime(employee.WorkModifier)
                    // Check2: Do we still have the items in our inventory?
                    .Condition("Employee has 1 item?", () =>
                    {
                        // The trip's stack of five is used up: the rest stays in hand for the next trip, not lost.
                        if (employee.InventoryHolder.Inventory.GetItemCount(itemStack.Item) > 0 && itemStack.Quantity > 0)
                        {
                            return true;
                        }
                        else return false;
                        
                    })
                    // Check3: The shelf has space (this was for debugging purposes, but keeping this for safety
                    .Condition("Fridge has space?", () =>
                    {
                        if (_fridge.ItemStack == null)
                        {
                            return true;
                        }
                        if (_fridge.ItemStack.Quantity < _fridge.capacity)
                        {
                            return true;
                        }
                        else return false;

                    })
                    // now that we know that we can reach the crate and we have enough items and shelf has room, we add the items to the shelf
                    .Do("Add To Fridge", () =>
                    {
                        if (_fridge.AddToFridge(itemStack, 1, out _) is not InteractionResult.Success)
                        {
                            return TaskStatus.Failure;
                        }

                        employee.InventoryHolder.Inventory.Remove(itemStack.Item, 1);

                        return TaskStatus.Success;
                    })
                    .Wait(1)
                    .Condition("Place Check", () =>
                        {
                            return PlaceCheck(customerAgent);
                        })
                // end the sequence
                .End()
                // end the repeat until failure
                .End()
                // end the return success
                .End()
            // end the sequence
            .End()
            .Build();

            // assign the tree to the employee and queue up the tree
            employee.HumanController.TestTree = thisTree;
            employee.HumanController.BehaviorQueue.Enqueue(thisTree);

        }

        // counter for the customer
        public bool PlaceCheck(CustomerAgent agent)
        {
            agent.refillCounter--;
            return agent.refillCounter > 0;
        }

        // counter for the customer
        public bool PickupCheck(CustomerAgent agent)
        {
            agent.refillCounter++;
            int fridgeSpace;
            // check if there is an item in the shelf, if there is, store it and get the current quantity in the fridge. else, just count the space as full
            if (_fridge.ItemStack is not null)
            {
                fridgeSpace = _fridge.capacity - _fridge.ItemStack.Quantity;
            }
            else
            {
                fridgeSpace = _fridge.capacity;
            }

            return agent.refillCounter < fridgeSpace;
        }

        // chceck if we can reach the target
        private bool CanReachTarget(Transform start, Transform target)
        {
            var converter = World.Instance.CoordinateConverter;
            Vector2Int coordinatesStart = converter.WorldToGrid(start.transform.position, false);
            Vector2Int coordinatesTarget = converter.WorldToGrid(target.transform.position, false);

            for (int index = 0; index < _openSpaces.Length; index++)
            {
                _openSpaces[index] = Vector2Int.zero;
            }


            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.up)))
            {
                _openSpaces[0] = Vector2Int.up;
            }

            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.right)))
            {
                _openSpaces[1] = Vector2Int.right;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.down)))
            {
                _openSpaces[2] = Vector2Int.down;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.left)))
            {
                _openSpaces[3] = Vector2Int.left;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.up + Vector2Int.right)))
            {
                _openSpaces[4] = Vector2Int.up + Vector2Int.right;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.up + Vector2Int.left)))
            {
                _openSpaces[5] = Vector2Int.up + Vector2Int.left;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.down + Vector2Int.right)))
            {
                _openSpaces[6] = Vector2Int.down + Vector2Int.right;
            }
            if (World.Instance.RegionSystem.ArePositionsConnected(coordinatesStart, (coordinatesTarget + Vector2Int.down + Vector2Int.left)))
                {
                _openSpaces[7] = Vector2Int.down + Vector2Int.left;
            }

            for (int index = 0; index < _openSpaces.Length; index++)
            {
                if (_openSpaces[index] != Vector2Int.zero)
                {
                    
                    return true;
                }
               
            }
            return false;

        }
    }

}
