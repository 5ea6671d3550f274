/*
 * Connects Yarn Spinner dialogue scripts to the game's systems by exposing named commands and
 * functions that scripts can call. Awake registers every handler twice under the same name: once
 * on the DialogueRunner and once in a dictionary of FunctionWrapper objects. ExecuteFunction looks
 * names up in that dictionary, so a name and arguments split out by TryParseFunction reach the
 * same code that dialogue does. Command handlers check their argument count, log and return on bad
 * input, and otherwise drive scene singletons such as the clock, quest system, inventories,
 * cutscenes or the sound emitter; handlers that take a completion callback hold dialogue until
 * they invoke it. Yarn functions turn their Value arguments into strings and forward them to
 * string-array versions, whose object result goes back to the script.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Quatabex.Utility;
using Yarn;
using Yarn.Unity;
using UnityEngine.AddressableAssets;
using ScriptableObjectArchitecture;
using FMODUnity;
using Quatabex.UI;

namespace Quatabex.Core
{
  /// <summary>
  /// The dictionary and the Yarn registrations exist only after Awake has run on this instance. A
  /// call to ExecuteFunction before that finds an empty dictionary and throws.
  /// </summary>
  public class QuatabexToYarnSpinnerCustomCommands : SingletonFindableMonobehavior<QuatabexToYarnSpinnerCustomCommands>
  {
    /// <summary>
    /// Keys are the exact names given to the DialogueRunner. The default string comparer is used,
    /// so "Face_At" does not find "face_at". The dictionary is filled only in Awake and nothing in
    /// this class clears it or removes entries.
    /// </summary>
    private readonly Dictionary<string, FunctionWrapper> _functions = new();

    /// <summary>
    /// Puts three handler shapes (value-returning, fire-and-forget, and callback-completing) behind
    /// one Execute call so the dictionary can store them side by side. Each instance holds exactly
    /// one delegate. The compiler picks the constructor from the signature of the method group
    /// passed in.
    /// </summary>
    public class FunctionWrapper
    {
      /// <summary>
      /// Only one of these three fields is set and the other two stay null for the life of the
      /// wrapper; Execute dispatches on those null checks.
      /// </summary>
      private readonly Func<string[], object> _func;
      private readonly Action<string[]> _action;
      private readonly Action<string[], Action> _completionAction;

      public FunctionWrapper(Func<string[], object> func)
      {
          _func = func;
      }

      public FunctionWrapper(Action<string[]> action)
      {
          _action = action;
      }

      public FunctionWrapper(Action<string[], Action> completionAction)
      {
          _completionAction = completionAction;
      }

      /// <summary>
      /// Tries the delegates in a fixed order and returns the outcome of the first one that is set:
      /// a function's return value, or null for either action kind. onComplete is handed only to
      /// the completion-style delegate; a plain action drops it, so a caller waiting on it is never
      /// called back. Example: the shopping_list wrapper calls ShoppingList(parameters, onComplete)
      /// and returns null.
      /// </summary>
      public object Execute(string[] parameters, Action onComplete = null)
      {
          if (_func != null)
          {
              return _func(parameters);
          }

          if (_action != null)
          {
              _action(parameters);
              return null;
          }

          if (_completionAction != null)
          {
              _completionAction(parameters, onComplete);
              return null;
          }

          // Reached only when the wrapper was built with a null delegate, because every
          // constructor assigns exactly one field.
          throw new InvalidOperationException("Function is not defined.");
      }
    }

    /// <summary>
    /// Entry point for code outside Yarn. It finds the wrapper by name and passes the arguments on
    /// unchanged, so any validation is whatever the target handler does itself. An unregistered
    /// name throws InvalidOperationException rather than returning null, so a misspelled call fails
    /// loudly instead of doing nothing.
    /// </summary>
    public object ExecuteFunction(string functionName, string[] parameters, Action onComplete = null)
    {
      if (_functions.ContainsKey(functionName))
      {
          return _functions[functionName].Execute(parameters, onComplete);
      }

      throw new InvalidOperationException($"Function '{functionName}' not found.");
    }
    
    #region Utility Functions
    /// <summary>
    /// These references must be assigned in the inspector. Awake dereferences dialogueRunner at
    /// once, and the sound, money and quest handlers use the other fields without null checks.
    /// </summary>
    [Header("References")]
    [SerializeField] private DialogueRunner dialogueRunner;
    [SerializeField] private StudioEventEmitter fmodEmitter;
    /// <summary>
    /// Read only by the affordability checks, which compare its Value against item price times
    /// count.
    /// </summary>
    [SerializeField] private IntVariable playerMoney;

    [Header("Asset References")]
    [SerializeField] private ItemTag cooledItemTag;
    /// <summary>
    /// Passed through to PlaceableUtils by both spawn paths (crates and placeables), together with
    /// persistenceSystem.
    /// </summary>
    [SerializeField] private PlaceableGameEvent placeablePlacedEvent;
    [SerializeField] private FriendshipChangedGameEvent friendshipChangedGameEvent;
    /// <summary>
    /// The quest commands and quest functions use this inspector reference directly rather than a
    /// singleton lookup.
    /// </summary>
    [SerializeField] private QuestSystem questSystem;
    [SerializeField] private PersistenceSystem persistenceSystem;

    /// <summary>
    /// Parses text shaped like "{name(arg1, arg2)}" into a name and trimmed arguments. Only the
    /// opening brace and the closing ")}" are checked up front; text without them returns false
    /// with both outputs set to null.
    /// </summary>
    public static bool TryParseFunction(string fullFunction, out string functionName, out string[] parameters)
    {
      if (!fullFunction.StartsWith("{") || !fullFunction.EndsWith(")}"))
      {
        functionName = null;
        parameters = null;
        return false;
      }

      // Drops the leading "{" and the trailing ")}". Example: "{foo(a, b)}" has length 11, so
      // Substring(1, 8) gives "foo(a, b".
      fullFunction = fullFunction.Substring(1, fullFunction.Length - 3);

      // Continuing the example, splitting on "(" gives ["foo", "a, b"]. The name is the first
      // piece and only the second piece is used as the argument list.
      string[] firstSplit = fullFunction.Split('(');
      functionName = firstSplit[0];
      // "a, b" splits into ["a", " b"], and the loop trims these to ["a", "b"]. An empty list such
      // as "{foo()}" produces one empty-string argument, not zero arguments.
      parameters = firstSplit[1].Split(',');
      for (int i = 0; i < parameters.Length; i++)
      {
        parameters[i] = parameters[i].Trim();
      }

      return true;
    }
    #endregion


    #region Lifecycle Methods
    /// <summary>
    /// Registers every command and function before any dialogue can run. Each name goes to the
    /// runner and to _functions on adjacent lines. The two must stay in step, or a name will work
    /// from dialogue but not through ExecuteFunction, or the other way round.
    /// </summary>
    protected override void Awake()
    {
      base.Awake();

      // Register commands to Yarn Spinner!

      // Adjusts the rate at which the YarnSpinner text displays  
      dialogueRunner.AddCommandHandler("textspeed_mul", TextSpeedMultiplier);
      // Dictionary.Add throws ArgumentException on a repeated key, so registering a name twice
      // aborts Awake and leaves every later command unregistered. TextSpeedMultiplier has the
      // Action<string[]> shape, which selects the plain-action FunctionWrapper constructor.
      _functions.Add("textspeed_mul", new FunctionWrapper(TextSpeedMultiplier));
      
      // Forces the NPC to face a specific direction or another element
      dialogueRunner.AddCommandHandler("face_at", FaceAt);
      _functions.Add("face_at", new FunctionWrapper(FaceAt));

      // Add remove or set the quantity for an item on a customer's list 
      dialogueRunner.AddCommandHandler("shopping_list", ShoppingList);
      // ShoppingList takes a completion callback, so the runner registers it as a blocking command
      // and waits for that callback before continuing. The wrapper uses the completion-style
      // constructor for the same reason.
      _functions.Add("shopping_list", new FunctionWrapper(ShoppingList));

      // Spawn placeable at random location
      dialogueRunner.AddCommandHandler("placeable_spawn", Placeable_Spawn);
      _functions.Add("placeable_spawn", new FunctionWrapper(Placeable_Spawn));

      // Range change
      dialogueRunner.AddCommandHandler("teleport", Teleport);
      _functions.Add("teleport", new FunctionWrapper(Teleport));

      // Runs all dialogue blackboards on an NPC
      dialogueRunner.AddCommandHandler("blackboard_run", Blackboard_Run);
      _functions.Add("blackboard_run", new FunctionWrapper(Blackboard_Run));

      // Will unlock an achievement
      dialogueRunner.AddCommandHandler("achievement_unlock", Achievement_Unlock);
      _functions.Add("achievement_unlock", new FunctionWrapper(Achievement_Unlock));
      
      // Will play a sound
      dialogueRunner.AddCommandHandler("sound_play", Sound_Play);
      _functions.Add("sound_play", new FunctionWrapper(Sound_Play));

      // Will stop the current sound
      dialogueRunner.AddCommandHandler("sound_stop", Sound_Stop);
      _functions.Add("sound_stop", new FunctionWrapper(Sound_Stop));

      // Allows time control
      dialogueRunner.AddCommandHandler("time_set", TimeSet);
      _functions.Add("time_set", new FunctionWrapper(TimeSet));

      dialogueRunner.AddCommandHandler("time_simulate", TimeSimulate);
      _functions.Add("time_simulate", new FunctionWrapper(TimeSimulate));

      dialogueRunner.AddCommandHandler("clock_pause", Clock_Pause);
      _functions.Add("clock_pause", new FunctionWrapper(Clock_Pause));

      dialogueRunner.AddCommandHandler("clock_resume", Clock_Resume);
      _functions.Add("clock_resume", new FunctionWrapper(Clock_Resume));

      // Screen shake shenanigans
      dialogueRunner.AddCommandHandler("screenshake", Screenshake);
      _functions.Add("screenshake", new FunctionWrapper(Screenshake));

      dialogueRunner.AddCommandHandler("screenshake_start", Screenshake_Start);
      _functions.Add("screenshake_start", new FunctionWrapper(Screenshake_Start));

      dialogueRunner.AddCommandHandler("screenshake_stop", Screenshake_Stop);
      _functions.Add("screenshake_stop", new FunctionWrapper(Screenshake_Stop));

      // Gives quantity of an item to an NPC
      dialogueRunner.AddCommandHandler("item_give", Item_Give);
      _functions.Add("item_give", new FunctionWrapper(Item_Give));

      // Removes quantity of an item from an NPC
      dialogueRunner.AddCommandHandler("item_remove", Item_Remove);
      _functions.Add("item_remove", new FunctionWrapper(Item_Remove));

      // Deliver [count] [items] to [npcName]
      dialogueRunner.AddCommandHandler("item_deliver", Item_Deliver);
      _functions.Add("item_deliver", new FunctionWrapper(Item_Deliver));
      
      // Removes a certain quantity from the highlighted stack
      dialogueRunner.AddCommandHandler("item_highlighted_remove", Item_Highlighted_Remove);
      _functions.Add("item_highlighted_remove", new FunctionWrapper(Item_Highlighted_Remove));

      // Selects an item from the player's inventory (bottom row)
      dialogueRunner.AddCommandHandler("item_select", Item_Select);
      _functions.Add("item_select", new FunctionWrapper(Item_Select));

      // Show the trade deal UI
      dialogueRunner.AddCommandHandler("trade_show", Trade_Show);
      _functions.Add("trade_show", new FunctionWrapper(Trade_Show));

      // Set the trade level of a vendor
      dialogueRunner.AddCommandHandler("trade_set_level", Trade_Set_Level);
      _functions.Add("trade_set_level", new FunctionWrapper(Trade_Set_Level));

      // Unlock an item that will appear on shopping lists
      dialogueRunner.AddCommandHandler("wares_available", Wares_Available);
      _functions.Add("wares_available", new FunctionWrapper(Wares_Available));

      // Spawn a crate
      dialogueRunner.AddCommandHandler("crate_spawn", Crate_Spawn);
      _functions.Add("crate_spawn", new FunctionWrapper(Crate_Spawn));

      // Gives crates filled with an item to an NPC
      dialogueRunner.AddCommandHandler("crate_give", Crate_Give);
      _functions.Add("crate_give", new FunctionWrapper(Crate_Give));

      // Hide or show the exit 
      dialogueRunner.AddCommandHandler("exit_lock", Exit_Lock);
      _functions.Add("exit_lock", new FunctionWrapper(Exit_Lock));

      // Start and complete tutorials
      dialogueRunner.AddCommandHandler("tutorial_start", Tutorial_Start);
      _functions.Add("tutorial_start", new FunctionWrapper(Tutorial_Start));

      dialogueRunner.AddCommandHandler("tutorial_complete", Tutorial_Complete);
      _functions.Add("tutorial_complete", new FunctionWrapper(Tutorial_Complete));

      // Makes the inventory appear on the screen
      dialogueRunner.AddCommandHandler("inventory_show", Inventory_Show);
      _functions.Add("inventory_show", new FunctionWrapper(Inventory_Show));

      // Allows dirt to spawn from now on
      dialogueRunner.AddCommandHandler("dirt_allow_spawn", Dirt_Allow_Spawn);
      _functions.Add("dirt_allow_spawn", new FunctionWrapper(Dirt_Allow_Spawn));
      
      // Sets the level of bottle spawns
      dialogueRunner.AddCommandHandler("bottles_set_spawn", Bottles_Set_Spawn);
      _functions.Add("bottles_set_spawn", new FunctionWrapper(Bottles_Set_Spawn));

      // Sets the level of wallableAreas shown
      dialogueRunner.AddCommandHandler("wallableareas_show", WallableAreas_Show);
      _functions.Add("wallableareas_show", new FunctionWrapper(WallableAreas_Show));

      // Gives a belonging
      dialogueRunner.AddCommandHandler("belonging_give", Belonging_Give);
      _functions.Add("belonging_give", new FunctionWrapper(Belonging_Give));

      // Removes a belonging
      dialogueRunner.AddCommandHandler("belonging_remove", Belonging_Remove);
      _functions.Add("belonging_remove", new FunctionWrapper(Belonging_Remove));

      // Function to stop the dialogue at marker positions for cutscenes
      dialogueRunner.AddCommandHandler("marker", Marker);
      _functions.Add("marker", new FunctionWrapper(Marker));

      // Blocks the dialogue until a marker is reached
      dialogueRunner.AddCommandHandler("marker_block", Marker_Block);
      _functions.Add("marker_block", new FunctionWrapper(Marker_Block));
      
      // Removes the marker blocking from the dialogue
      dialogueRunner.AddCommandHandler("marker_unblock", Marker_Unblock);
      _functions.Add("marker_unblock", new FunctionWrapper(Marker_Unblock));

      // Function to start a cutscene (moves the camera away from the player)
      dialogueRunner.AddCommandHandler("cutscene_start", Cutscene_Start);
      _functions.Add("cutscene_start", new FunctionWrapper(Cutscene_Start));

      // Function to set the camera target (speaker/inbetween)
      dialogueRunner.AddCommandHandler("cutscene_target", Cutscene_Target);
      _functions.Add("cutscene_target", new FunctionWrapper(Cutscene_Target));

      // Function to set the camera zoom (near/middle/far)
      dialogueRunner.AddCommandHandler("cutscene_zoom", Cutscene_Zoom);
      _functions.Add("cutscene_zoom", new FunctionWrapper(Cutscene_Zoom));

      // Function to say to the camera to select the next point of view
      dialogueRunner.AddCommandHandler("cutscene_next_point", Cutscene_Next_Point);
      _functions.Add("cutscene_next_point", new FunctionWrapper(Cutscene_Next_Point));

      // Function to tell the camera to select a specific point of view
      dialogueRunner.AddCommandHandler("cutscene_set_point", Cutscene_Set_Point);
      _functions.Add("cutscene_set_point", new FunctionWrapper(Cutscene_Set_Point));

      // Function to tell a NPC to run a path in the current cutscene
      dialogueRunner.AddCommandHandler("cutscene_npc_move", Cutscene_Npc_Move);
      _functions.Add("cutscene_npc_move", new FunctionWrapper(Cutscene_Npc_Move));


      // Intro cutscene

      // 1 - change the scenery from the road to the cliff tunnel 
      dialogueRunner.AddCommandHandler("intro_cliffs", Intro_Cliffs);
      _functions.Add("intro_cliffs", new FunctionWrapper(Intro_Cliffs));

      // 2 - change the scenery from the cliff tunnel to the terminal
      dialogueRunner.AddCommandHandler("intro_tunnel", Intro_Tunnel);
      _functions.Add("intro_tunnel", new FunctionWrapper(Intro_Tunnel));

      // 3 - make the bus drive off
      dialogueRunner.AddCommandHandler("intro_dropoff", Intro_Dropoff);
      _functions.Add("intro_dropoff", new FunctionWrapper(Intro_Dropoff));

      // 4 - make the bus go off forever
      dialogueRunner.AddCommandHandler("intro_end", Intro_End);
      _functions.Add("intro_end", new FunctionWrapper(Intro_End));

      dialogueRunner.AddCommandHandler("cannery_open_pipes", Cannery_Open_Pipes);
      _functions.Add("cannery_open_pipes", new FunctionWrapper(Cannery_Open_Pipes));

      dialogueRunner.AddCommandHandler("music_switch", Music_Switch);
      _functions.Add("music_switch", new FunctionWrapper(Music_Switch));

      // Start a quest
      dialogueRunner.AddCommandHandler("quest_start", Quest_Start);
      _functions.Add("quest_start", new FunctionWrapper(Quest_Start));

      // Set quest stage
      dialogueRunner.AddCommandHandler("quest_set_stage", Quest_Set_Stage);
      _functions.Add("quest_set_stage", new FunctionWrapper(Quest_Set_Stage));

      // Complete quest
      dialogueRunner.AddCommandHandler("quest_complete", Quest_Complete);
      _functions.Add("quest_complete", new FunctionWrapper(Quest_Complete));

      // Cancel quest
      dialogueRunner.AddCommandHandler("quest_cancel", Quest_Cancel);
      _functions.Add("quest_cancel", new FunctionWrapper(Quest_Cancel));

      // Set objective status of quest
      dialogueRunner.AddCommandHandler("quest_set_objective", Quest_Set_Objective);
      _functions.Add("quest_set_objective", new FunctionWrapper(Quest_Set_Objective));

      // Set player emote on NPC
      dialogueRunner.AddCommandHandler("emote_start", Emote_Start);
      _functions.Add("emote_start", new FunctionWrapper(Emote_Start));

      // Remove player emote from NPC
      dialogueRunner.AddCommandHandler("emote_stop", Emote_Stop);
      _functions.Add("emote_stop", new FunctionWrapper(Emote_Stop));

      // Register functions to Yarn Spinner
      dialogueRunner.AddFunction("shopping_list_count", 2, Shopping_List_Count_Func);
      // From here on the runner receives Value[] adapters with a declared argument count, while
      // the dictionary receives the string-array version. The count must match the indices the
      // adapter reads: 2 for shopping_list_count, which reads parameters[0] and parameters[1].
      _functions.Add("shopping_list_count", new FunctionWrapper(Shopping_List_Count));

      // Get current trade level of vendor
      dialogueRunner.AddFunction("trade_get_level", 1, Trade_Get_Level_Func);
      _functions.Add("trade_get_level", new FunctionWrapper(Trade_Get_Level));

      // Has player unlocked any perks from [vendor]
      dialogueRunner.AddFunction("perks_unlocked_amount", 1, Perks_Unlocked_Amount_Func);
      _functions.Add("perks_unlocked_amount", new FunctionWrapper(Perks_Unlocked_Amount));

      // Checks whether an item can fit in an inventory
      dialogueRunner.AddFunction("item_can_give", 4, Item_Can_Give_Func);
      _functions.Add("item_can_give", new FunctionWrapper(Item_Can_Give));

      // Checks whether you afford something if you have enough money to buy it
      dialogueRunner.AddFunction("item_can_afford", 3, Item_Can_Afford_Func);
      // Declared with 3 arguments because the adapter also forwards a 0/1 flag. That flag chooses
      // whether the function answers "can afford" or "cannot afford".
      _functions.Add("item_can_afford", new FunctionWrapper(Item_Can_Afford));

      dialogueRunner.AddFunction("item_can_give_and_afford", 4, Item_Can_Give_And_Afford_Func);
      _functions.Add("item_can_give_and_afford", new FunctionWrapper(Item_Can_Give_And_Afford));

      // Gets whe amount of an item in an NPCs inventory
      dialogueRunner.AddFunction("item_get_count", 2, Item_Get_Count_Func);
      _functions.Add("item_get_count", new FunctionWrapper(Item_Get_Count));

      // Gets whe id of the highlighted item
      dialogueRunner.AddFunction("item_highlighted_id", 0, Item_Highlighted_Id_Func);
      // Declared with zero arguments. The adapter ignores its Value array and the function reads
      // the player's selected stack instead.
      _functions.Add("item_highlighted_id", new FunctionWrapper(Item_Highlighted_Id));

      // Gets whe item type of the highlighted item. Return "Empty" if there is none.
      dialogueRunner.AddFunction("item_highlighted_type", 0, Item_Highlighted_Type_Func);
      _functions.Add("item_highlighted_type", new FunctionWrapper(Item_Highlighted_Type));

      // true or false if a player has a belonging
      dialogueRunner.AddFunction("belonging_has", 2, Belonging_Has_Func);
      _functions.Add("belonging_has", new FunctionWrapper(Belonging_Has));

      // Get stage number of quest
      dialogueRunner.AddFunction("quest_get_stage", 1, Quest_Get_Stage_Func);
      _functions.Add("quest_get_stage", new FunctionWrapper(Quest_Get_Stage));

      // Get status of quest "NotStarted", "Active", "Completed", or "Canceled"
      dialogueRunner.AddFunction("quest_get_status", 1, Quest_Get_Status_Func);
      _functions.Add("quest_get_status", new FunctionWrapper(Quest_Get_Status));
    }
    #endregion

    #region Command Functions
    /// <summary>
    /// Parses an amplitude and an optional sustain value, both with the invariant culture so "0.5"
    /// reads the same under every system locale. Example: "screenshake 0.5" shakes at 0.5 with the
    /// default sustain of 0.2, and "screenshake 0.5 1" uses a sustain of 1.
    /// </summary>
    private void Screenshake(string[] parameters)
    {
      // amplitude, sustainTime
      if (parameters.Length < 1 || parameters.Length > 2)
      {
        Debug.LogError("Invalid number of parameters for yarn command screenshake. 1 or 2 parameters are expected.");
        return;
      }

      bool succesAmplitude = float.TryParse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float amplitude);
      if (!succesAmplitude)
      {
        Debug.LogError("Cannot parse amplitude in Yarn Spinner custom screenshake command. Is the Yarn Script correctly written? ;)");
        return;
      }

      // Default used when only the amplitude is given. A second argument replaces it only after a
      // successful parse.
      float sustainTime = 0.2f;

      if (parameters.Length == 2)
      {
        // TryParse writes its out value even on failure, but the handler then returns before
        // Shake, so a bad second argument never starts a shake.
        bool successSustainTime = float.TryParse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture, out sustainTime);
        if (!successSustainTime)
        {
          Debug.LogError("Cannot parse sustainTime in Yarn Spinner custom screenshake command. Is the Yarn Script correctly written? ;)");
          return;
        }
      }

      SingletonFindableMonobehavior<ScreenShakeUtility>.Instance.Shake(amplitude, sustainTime);
    }

    /// <summary>
    /// Takes only an amplitude, with no sustain argument. screenshake_stop is its counterpart.
    /// </summary>
    private void Screenshake_Start(string[] parameters)
    {
      // Start_screenshake amplitude
      if (parameters.Length != 1)
      {
        Debug.LogError("Invalid number of parameters for yarn command start_screenshake. 1 parameter is expected.");
        return;
      }

      bool success = float.TryParse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float amplitude);
      if (!success)
      {
        Debug.LogError("Cannot parse amplitude in Yarn Spinner custom start_screenshake command. Is the Yarn Script correctly written? ;)");
        return;
      }

      SingletonFindableMonobehavior<ScreenShakeUtility>.Instance.StartShaking(amplitude);
    }

    private void Screenshake_Stop(string[] parameters)
    {
      // A null array is accepted here as "no arguments", the same way other zero-argument handlers
      // such as clock_pause treat it.
      if (parameters != null && parameters.Length != 0)
      {
        Debug.LogError("Invalid number of parameters for yarn command start_screenshake. 0 parameters are expected.");
        return;
      }

      SingletonFindableMonobehavior<ScreenShakeUtility>.Instance.StopShaking();
    }
    
    /// <summary>
    /// Sets the dialogue UI's text speed multiplier from "instant", "default" or a number. The cast
    /// requires the runner's dialogueUI to be a YarnToQuatabexDialogueUI; any other UI type throws
    /// InvalidCastException before the argument is examined.
    /// </summary>
    private void TextSpeedMultiplier(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command textspeed_mul. 1 parameter is expected.");
          return;
      }

      var yarnUI = (YarnToQuatabexDialogueUI) dialogueRunner.dialogueUI;

      // The keywords are matched case-sensitively, so "Instant" is not treated as the keyword and
      // is tried as a number instead. The instant case stores positive infinity as the multiplier.
      if (parameters[0] == "instant")
      {
          yarnUI.textSpeedMultiplier = float.PositiveInfinity;
          return;
      }

      if (parameters[0] == "default")
      {
          yarnUI.textSpeedMultiplier = 1.0f;
          return;
      }

      // Example: "textspeed_mul 2" stores 2.0, and "default" restores 1.0. Text that does not
      // parse changes nothing and only logs.
      var success = float.TryParse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float multiplier);
      if (success)
      {
          yarnUI.textSpeedMultiplier = multiplier;
          return;
      }

      Debug.LogError("The provided parameter is expected to be either a float number, or the string literal \"instant\".");
    }

    /// <summary>
    /// Turns a named NPC in one of two ways: "towards" or "opposite" followed by another NPC's
    /// name, or one or two direction words whose vectors are added together. The first NPC must be
    /// in the scene. In the relative modes the second NPC is looked up without an existence check.
    /// </summary>
    private void FaceAt(string[] parameters)
    {
      if (parameters == null || 2 > parameters.Length || parameters.Length > 3)
      {
          Debug.LogError("Invalid number of parameters for yarn command face_at. 2 or 3 parameters are expected.");
          return;
      }

      var npcName = parameters[0];

      if (!NPC.IsNPCInTheScene(npcName))
      {
          Debug.LogError("Could not find NPC named \"" + npcName + "\" in the scene.");
          return;
      }
      NPC npc = NPC.GetNPCByName(npcName);

      // The mode keywords are compared after lowercasing, so "Towards" works here even though
      // textspeed_mul's keywords are case-sensitive.
      var lowerParam1 = parameters[1].ToLowerInvariant();

      if ((lowerParam1 == "towards" || lowerParam1 == "opposite") && parameters.Length != 3)
      {
          Debug.LogError("Yarn command face_at " + lowerParam1 + " expects an NPC name as the third parameter.");
          return;
      }

      if (lowerParam1 == "towards")
      {
          NPC otherNpc = NPC.GetNPCByName(parameters[2]);
          // Uses the raw offset between the two positions, not a normalized vector, so magnitude
          // handling is up to FacingDirection. "opposite" below uses the same offset negated.
          npc.HumanCommonGfx.FacingDirection = otherNpc.transform.position - npc.transform.position;
          return;
      }

      if (lowerParam1 == "opposite")
      {
          NPC otherNpc = NPC.GetNPCByName(parameters[2]);
          npc.HumanCommonGfx.FacingDirection = npc.transform.position - otherNpc.transform.position;
          return;
      }

      // If we get here, it means the user use the basic direction interpretation mode
      Vector2 direction = DirectionStringToVector2(parameters[1]);
      if (parameters.Length == 3)
      {
          direction += DirectionStringToVector2(parameters[2]);
      }

      // Set the NPC direction
      npc.HumanCommonGfx.FacingDirection = direction;
    }

    /// <summary>
    /// Maps the four direction words, after lowercasing, to Unity unit vectors. Anything else,
    /// including a misspelling, becomes Vector2.zero rather than an error, so a typo produces no
    /// log.
    /// </summary>
    private Vector2 DirectionStringToVector2(string directionStr)
    {
      directionStr = directionStr.ToLower();

      Vector2 direction = directionStr switch
      {
          "up" => Vector2.up,
          "right" => Vector2.right,
          "down" => Vector2.down,
          "left" => Vector2.left,
          _ => Vector2.zero
      };

      return direction;
    }

    /// <summary>
    /// Spawns crates in a named area using one of two forms: "empty &lt;default|cooled&gt; in
    /// &lt;area&gt;" or "&lt;itemId&gt; &lt;count&gt; in &lt;area&gt;". This is a blocking command,
    /// so done is called on each exit path shown here; skipping that call would leave the dialogue
    /// waiting.
    /// </summary>
    private void Crate_Spawn(string[] parameters, Action done)
    {
      if (parameters == null || parameters.Length != 4)
      {
        Debug.LogError("Invalid number of parameters for yarn command spawn_crate. 4 parameters are expected.");
        done();
        return;
      }

      // Index 2 must be exactly "in", compared case-sensitively, which keeps the argument layout
      // the same for both forms.
      if (parameters[2] != "in")
      {
        Debug.LogError("Parameters at index 2 is expected to be the literal value \"in\"");
        done();
        return;
      }

      if (!NamedArea.TryGetArea(parameters[3], out NamedArea area))
      {
        Debug.LogError($"Could not find named area called: {parameters[3]}");
        done();
        return;
      }

      // The literal "empty" in the first slot selects the empty-crate form; any other value is
      // treated as an item id.
      if (parameters[0] == "empty")
      {
        PlaceableUtils.CrateType crateType = PlaceableUtils.CrateType.Default;
        switch (parameters[1])
        {
          case "default":
            crateType = PlaceableUtils.CrateType.Default;
            break;
          case "cooled":
            crateType = PlaceableUtils.CrateType.Cooled;
            break;
          // An unrecognized type is logged, but crateType keeps its Default value and an empty
          // default crate is still spawned.
          default:
            Debug.LogError("Parameter at index 1 is expected to be either \"default\" or \"cooled\"");
            break;
        }

        PlaceableUtils.SpawnEmptyCrate(crateType, area, placeablePlacedEvent, persistenceSystem);
      }
      else 
      {
        Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[0]);
        // int.Parse with NumberStyles.Float accepts "3", "3.0" or "3e0". "3.5" throws
        // OverflowException because the fractional part is not zero.
        int num = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
        PlaceableUtils.SpawnCrates(item, num, area, cooledItemTag, placeablePlacedEvent, persistenceSystem);
      }
      
      done();
    }

    /// <summary>
    /// Opens the trade UI for a vendor and holds dialogue until the UI closes. It does this by
    /// handing the completion callback to a coroutine instead of calling it directly.
    /// </summary>
    private void Trade_Show(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 1)
      {
        Debug.LogError("Invalid number of parameters for yarn command trade_deals. 1 parameter is expected.");
        oncomplete?.Invoke();
        return;
      }

      string vendorName = parameters[0];
      SingletonFindableMonobehavior<TradeDealUI>.Instance.Show(vendorName);
      // StartCoroutine runs the coroutine synchronously up to its first yield. If Show has not set
      // IsOpen by the time it returns, dialogue resumes right away.
      StartCoroutine(WaitForTradeDealUIToCloseCoroutine(oncomplete));
    }

    /// <summary>
    /// Checks once per frame. The loop also ends if the UI object is destroyed, because Unity's
    /// bool conversion treats a destroyed object as false, so dialogue is not left waiting on a UI
    /// that no longer exists.
    /// </summary>
    private IEnumerator WaitForTradeDealUIToCloseCoroutine(Action oncomplete)
    {
      TradeDealUI tradeDealUIInstance = SingletonFindableMonobehavior<TradeDealUI>.Instance;
      while (tradeDealUIInstance && tradeDealUIInstance.IsOpen)
      {
        yield return null;
      }
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Sets a vendor's trade level through TradeDealsUtils, but only after confirming the vendor
    /// already has an entry in the global trade-deal data. An unknown vendor is logged and left
    /// untouched. Example: "trade_set_level vendorA 2" passes level 2.
    /// </summary>
    private void Trade_Set_Level(string[] parameters)
    {
      if (parameters == null || parameters.Length != 2)
      {
        Debug.LogError("Invalid number of parameters for yarn command set_trade_level. 2 parameters are expected.");
        return;
      }

      string vendorName = parameters[0];
      int newLevel = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);

      var trDeals = SingletonFindableMonobehavior<GlobalDataManager>.Instance.TradeDealsData;
      if (!trDeals.ContainsKey(vendorName))
      {
        Debug.LogError("No vendor with such name: " + vendorName);
        return;
      }

      TradeDealsUtils.UnlockTradeDeal(vendorName, newLevel);
    }

    /// <summary>
    /// "add" unlocks the ware in the global data and, if the id resolves to a CommercialItem, also
    /// marks it available on shopping lists. "remove" only takes the id out of AvailableItemsId and
    /// leaves that flag as it was. The subcommand is lowercased; the item id is not.
    /// </summary>
    private void Wares_Available(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 2)
      {
        Debug.LogError("Invalid number of parameters for yarn command wares_available. 2 parameters are expected.");
        oncomplete?.Invoke();
        return;
      }

      string command = parameters[0].ToLowerInvariant();
      string itemId = parameters[1];
      GlobalDataManager dataManager = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
      switch (command)
      {
        case "add":
          {
            dataManager.UnlockWare(itemId);
            // The as-cast gives null for items that are not a CommercialItem, so those ids are
            // unlocked without any flag being changed.
            var commercialItem = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemId) as CommercialItem;
            if (commercialItem != null)
            {
              commercialItem.AvailableOnShoppingLists = true;
            }
            break;
          }
        case "remove":
          {
            dataManager.AvailableItemsId.Remove(itemId);
            break;
          }
        default:
          {
            Debug.LogError("Invalid usage of command: available_wares.");
            break;
          }
      }
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Plays one FMOD event through the shared emitter, stopping any event already on that emitter
    /// first. A path that fails to convert is caught around PathToEventReference, and an event that
    /// cannot be found is caught around Play. The completion callback runs in both failure cases.
    /// </summary>
    private void Sound_Play(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command play_sound. 1 parameter is expected.");
          oncomplete?.Invoke();
          return;
      }

      var eventPath = parameters[0];
      EventReference eventReference;
      try
      {
        // Any exception from the conversion is logged, and the command completes without touching
        // the emitter.
        eventReference = RuntimeManager.PathToEventReference(eventPath);
      }
      catch (Exception ex)
      {
        Debug.LogError("Play Sound Command: Invalid FMOD event path \"" + eventPath + "\". Exception: " + ex.Message);
        oncomplete?.Invoke();
        return;
      }

      // Not sure whether this emitter clearing is important or not, so I'm leaving them here just in case
      fmodEmitter.Stop();
      fmodEmitter.EventReference = eventReference;
      try
      {
        fmodEmitter.Play();
      }
      catch (EventNotFoundException)
      {
        Debug.LogError("Play Sound Command: Could not find FMOD event named \"" + eventPath + "\". Are you sure there's not a typo?");
      }
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Stops the emitter and clears its Event. Unlike clock_pause, this handler rejects a null
    /// argument array.
    /// </summary>
    private void Sound_Stop(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command stop_sound. 0 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      fmodEmitter.Stop();
      fmodEmitter.Event = null;
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Stops the in-game clock from advancing; clock_resume re-enables it. A null or an empty
    /// argument array both count as no arguments.
    /// </summary>
    private void Clock_Pause(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command clock_pause. 0 parameters are expected.");
          return;
      }

      SingletonFindableMonobehavior<ClockManager>.Instance.DisableTimeProgression();
    }

    private void Clock_Resume(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command clock_resume. 0 parameters are expected.");
          return;
      }

      SingletonFindableMonobehavior<ClockManager>.Instance.EnableTimeProgression();
    }

    /// <summary>
    /// Switches to the level with the given name. The name goes to LevelManager unchanged, with no
    /// check here that such a level exists.
    /// </summary>
    private void Teleport(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command teleport. 1 parameters are expected.");
          return;
      }

      string locationName = parameters[0];

      SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevel(locationName);
    }

    /// <summary>
    /// Runs every dialogue blackboard behaviour on the named NPC again, after confirming the NPC is
    /// in the scene.
    /// </summary>
    private void Blackboard_Run(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command blackboard_run. 1 parameter is expected.");
          return;
      }

      string npcName = parameters[0];

      if (!NPC.IsNPCInTheScene(npcName))
      {
          Debug.LogError("Could not find NPC named \"" + npcName + "\" in the scene.");
          return;
      }

      NPC.GetNPCByName(npcName).dialogueBlackboardBehaviours.TryRunAll();
    }

    private void Achievement_Unlock(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command achievement_unlock. 1 parameter is expected.");
          return;
      }

      string achievementId = parameters[0];

      // Setting the progress to 1 is how this command unlocks an achievement. The id is passed
      // through unchanged.
      SingletonFindableMonobehavior<AchievementManager>.Instance.SetProgress(achievementId, 1);
    }

    /// <summary>
    /// Adds items to an NPC's inventory in chunks no larger than the item's MaxStack. Example: with
    /// MaxStack 10, a quantity of 25 is added as stacks of 10, 10 and 5. The loop stops at the
    /// first chunk CanAdd rejects, so if there is room for only two stacks the last 5 are not given
    /// and nothing is logged. The NPC and the item are not checked for existence here.
    /// </summary>
    private void Item_Give(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 3)
      {
          Debug.LogError("Invalid number of parameters for yarn command give_item. 3 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      NPC npc = NPC.GetNPCByName(parameters[0]);
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[1]);
      int quantity = int.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture);

      IInventory inventory = npc.GetComponent<InventoryHolder>().Inventory;

      while (quantity > 0)
      {
        int maxStack = Mathf.Min(item.MaxStack, quantity);
        ItemStack maxStackItemStack = new ItemStack(item, maxStack);

        if (!inventory.CanAdd(maxStackItemStack, true))
        {
          break;
        }

        inventory.Add(maxStackItemStack);
        // quantity goes down only after a successful add, so the loop ends either when everything
        // is placed or at the first refusal. A zero or negative quantity adds nothing.
        quantity -= maxStack;
      }
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Removes the quantity through the inventory's own Remove. What happens when the NPC holds
    /// fewer than that is up to Remove.
    /// </summary>
    private void Item_Remove(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 3)
      {
          Debug.LogError("Invalid number of parameters for yarn command remove_item. 3 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      NPC npc = NPC.GetNPCByName(parameters[0]);
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[1]);
      int quantity = int.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture);

      npc.GetComponent<InventoryHolder>().Inventory.Remove(item, quantity);
      
      oncomplete?.Invoke();
    }

    /// <summary>
    /// Gives an NPC up to &lt;count&gt; crates. Each crate is a single "placeable_crate" item whose
    /// CrateItemMeta holds a stack of the given item. Example: "crate_give npcA 3 apple 20" tries
    /// to add three crates of 20 apples each and stops at the first crate that does not fit.
    /// </summary>
    private void Crate_Give(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 4)
      {
          Debug.LogError("Invalid number of parameters for yarn command give_item. 4 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      Item crateItem = SingletonScriptableObject<ItemDatabase>.Instance.GetItem("placeable_crate");
      NPC npc = NPC.GetNPCByName(parameters[0]);
      int num = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[2]);
      int quantity = int.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture);

      IInventory inventory = npc.GetComponent<InventoryHolder>().Inventory;

      for (int i = 0; i < num; i++)
      {
        // A new ItemStack and meta object are built on each pass, so every crate gets its own
        // contents stack.
        ItemStack itemStack = new ItemStack(crateItem, 1)
        {
          ItemMeta = new CrateItemMeta 
          { 
            ItemStack = new ItemStack(item, quantity)
          }
        };

        if (!inventory.CanAdd(itemStack, false))
        {
          break;
        }

        inventory.Add(itemStack);
      }

      oncomplete();
    }

    /// <summary>
    /// Changes one wanted item on a customer's shopping list with "add", "sub" or "set". Example:
    /// with 5 wanted, "add 3" gives 8, "sub 8" gives max(0, -3) = 0, and "set 2" gives 2. The NPC
    /// must be in the scene and must have a Customer component.
    /// </summary>
    private void ShoppingList(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 4)
      {
          Debug.LogError("Invalid number of parameters for yarn command shopping_list. 4 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      string npcName = parameters[0];
      string command = parameters[1];
      string itemName = parameters[2];
      int quantity = int.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture);

      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);

      if (!NPC.IsNPCInTheScene(npcName))
      {
          Debug.LogError("COULD NOT FIND CUSTOMER: " + npcName);
          oncomplete?.Invoke();
          return;
      }
      Customer customer = NPC.GetNPCByName(npcName).GetComponent<Customer>();

      int previousQuantity = customer.ShoppingList.GetWantedQuantity(item);
      int newQuantity;

      switch (command)
      {
          case "add":
              newQuantity = previousQuantity + quantity;
              break;
          case "sub":
              newQuantity = Mathf.Max(0, previousQuantity - quantity);
              break;
          case "set":
              newQuantity = quantity;
              break;
          default:
              Debug.LogError("Invalid subcommand for yarn command shopping_list parameter 2: The available options are \"add\", \"sub\", and \"set\".");
              oncomplete?.Invoke();
              return;
      }

      // The entry is removed and added back with the computed total rather than changed in place.
      // The total is written back even when it is 0.
      customer.ShoppingList.RemoveWantedItem(item);
      customer.ShoppingList.AddWantedItem(item, newQuantity);
      
      oncomplete?.Invoke();
    }


    /// <summary>
    /// Loads an addressable prefab by key and spawns its Placeable in one of two places: a random
    /// point of a named area ("path in area") or explicit world coordinates ("path in x y"). In
    /// both forms the second argument must be "in".
    /// </summary>
    private void Placeable_Spawn(string[] parameters, Action oncomplete)
    {
      // spawn_placeable PrefabFilepath in mapCoordinates 
      if (parameters == null || parameters.Length < 3 || parameters.Length > 4)
      {
          Debug.LogError("Invalid number of parameters for yarn command spawn_placeable. 3 or 4 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      string filepath = parameters[0];

      if (parameters[1] != "in")
      {
          Debug.LogError("The second parameter of yarn command spawn_placeable is expected to be the literal \"in\".");
          oncomplete?.Invoke();
          return;
      }

      // Starts at negative infinity. Both argument counts that pass the check above (3 or 4)
      // overwrite it.
      Vector2 pos = Vector2.negativeInfinity;

      if (parameters.Length == 3)
      {
        if (NamedArea.TryGetArea(parameters[2], out NamedArea namedArea))
        {
          // Seeds a new System.Random with the current ticks, truncated to int and XORed with this
          // object's instance id, so the seed changes from call to call. RandomElement then picks
          // one of the area's world positions.
          pos = namedArea.GetWorldPositions().RandomElement(new System.Random((int) DateTime.Now.Ticks ^ gameObject.GetInstanceID()));
        }
        else
        {
          Debug.LogError($"Command spawn_placeables: could not find named area: {parameters[2]}");
          oncomplete?.Invoke();
          return;
        }
      }
      else if (parameters.Length == 4)
      {
        // The coordinates are parsed with the invariant culture, so "1.5" always uses a dot.
        // Values that do not parse throw FormatException.
        pos = new Vector2(
          float.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture),
          float.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture)
        );
      }

      // WaitForCompletion blocks until the asset is loaded, so the spawn happens before the
      // callback below runs. The handle is released as soon as SpawnPlaceable returns, so the
      // loaded prefab must not be needed after that call.
      var placeableOp = Addressables.LoadAssetAsync<GameObject>(filepath);
      PlaceableUtils.SpawnPlaceable(placeableOp.WaitForCompletion().GetComponent<Placeable>(), filepath, null, pos, placeablePlacedEvent, persistenceSystem);
      Addressables.Release(placeableOp);
      
      oncomplete();
    }

    /// <summary>
    /// Passes a delivery of an item from a named sender to a named receiver to DeliveryManager. The
    /// names and the item are not checked here.
    /// </summary>
    private void Item_Deliver(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 4)
      {
          Debug.LogError("Invalid number of parameters for yarn command deliver. 4 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      string senderName = parameters[0];
      string receiverName = parameters[1];
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[2]);
      int quantity = int.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture);

      SingletonFindableMonobehavior<DeliveryManager>.Instance.SendDelivery(senderName, receiverName, item, quantity);
      
      oncomplete();
    }

    /// <summary>
    /// Removes a number of items from the player's selected stack. Example: with a selected
    /// quantity of 5, "item_highlighted_remove 3" leaves 2, while removing 5 or more clears the
    /// selection by setting it to null.
    /// </summary>
    private void Item_Highlighted_Remove(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command item_highlighted_remove. 1 parameters are expected.");
          return;
      }
      int number = int.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);

      InventoryHolder playerInventoryHolder = PlayerController.Instance.InventoryHolder;

      ItemStack selectedItemStack = playerInventoryHolder.GetSelectedItemStack();
      if (selectedItemStack == null)
      {
          Debug.LogError("Expected an Item in the highlighted ItemStack");
          return;
      }

      if (selectedItemStack.Quantity - number <= 0)
      {
        playerInventoryHolder.SetSelectedItemStack(null);
        return;
      }

      // The stack is changed in place and then handed back through SetSelectedItemStack, so the
      // holder receives the updated stack.
      selectedItemStack.Quantity -= number;
      playerInventoryHolder.SetSelectedItemStack(selectedItemStack);
    }

    /// <summary>
    /// Looks up the item and asks the player's inventory holder to find and select it. The holder
    /// must be a PlayerInventoryHolder; otherwise the cast throws InvalidCastException.
    /// </summary>
    private void Item_Select(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command item_select. 1 parameters are expected.");
          return;
      }

      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(parameters[0]);

      if (item == null)
      {
        Debug.LogError("item is null in item_select");
        return;
      }

      ((PlayerInventoryHolder)PlayerController.Instance.InventoryHolder).FindAndSelect(item);
    }

    /// <summary>
    /// Sets the clock to an hour and minutes, for example "time_set 18 30". Both values parse as
    /// integers with the invariant culture, and any range checking is left to ClockManager.
    /// </summary>
    private void TimeSet(string[] parameters)
    {
      if (parameters == null || parameters.Length != 2)
      {
          Debug.LogError("Invalid number of parameters for yarn command set_time. 2 parameters are expected.");
          return;
      }

      int hour = int.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);
      int minutes = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);

      SingletonFindableMonobehavior<ClockManager>.Instance.SetTime(hour, minutes);
    }

    /// <summary>
    /// Like time_set, but adds a third value, seconds per game hour, which is parsed as a float and
    /// passed to SimulateTime. Example: "time_simulate 20 0 1.5".
    /// </summary>
    private void TimeSimulate(string[] parameters)
    {
      if (parameters == null || parameters.Length != 3)
      {
          Debug.LogError("Invalid number of parameters for yarn command set_simulate. 3 parameters are expected.");
          return;
      }

      int hour = int.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);
      int minutes = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
      float secondsPerGameHour = float.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture);

      SingletonFindableMonobehavior<ClockManager>.Instance.SimulateTime(hour, minutes, secondsPerGameHour);
    }

    #region Tutorial Command Functions
    /// <summary>
    /// "exit_lock true" locks and hides each eligible level exit; "exit_lock false" unlocks and
    /// shows them. bool.Parse accepts "true" or "false" in any letter case and throws on any other
    /// text.
    /// </summary>
    private void Exit_Lock(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command lock_exit. 1 parameters are expected.");
          return;
      }

      var mustMakeInactive = bool.Parse(parameters[0]);

      foreach (ShopLevelExit exit in SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.LevelExits)
      {
        // Exits under an inactive parent are skipped, so only exits in the currently active part
        // of the hierarchy change. Exits with no parent always change.
        if (exit.transform.parent == null || exit.transform.parent.gameObject.activeInHierarchy)
        {
          exit.doorLocked = mustMakeInactive;
          exit.gameObject.SetActive(!mustMakeInactive);
        }
      }
    }

    /// <summary>
    /// Starts the tutorial with the given name; tutorial_complete below completes one the same way.
    /// </summary>
    private void Tutorial_Start(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command tutorial_start. 1 parameters are expected.");
          return;
      }
      string tutName = parameters[0];

      SingletonFindableMonobehavior<TutorialManager>.Instance.StartTutorial(tutName);
    }

    private void Tutorial_Complete(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command tutorial_start. 1 parameters are expected.");
          return;
      }
      string tutName = parameters[0];

      SingletonFindableMonobehavior<TutorialManager>.Instance.CompleteTutorial(tutName);
    }

    /// <summary>
    /// Looks up the belonging and opens the unlock UI with it. This command does not add anything
    /// to the global belongings list itself.
    /// </summary>
    private void Belonging_Give(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command give_belonging. 1 parameters are expected.");
          return;
      }

      Belonging belonging = SingletonScriptableObject<BelongingDatabase>.Instance.GetBelonging(parameters[0]);
      SingletonFindableMonobehavior<BelongingUnlockUI>.Instance.Open(belonging);
    }

    /// <summary>
    /// Removes every belonging whose StringId matches case-insensitively, so "Hat" and "hat" both
    /// remove the same entry. If nothing matches, nothing is removed and nothing is logged.
    /// </summary>
    private void Belonging_Remove(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command remove_belonging. 1 parameter expected.");
          return;
      }

      string belongingId = parameters[0];

      SingletonFindableMonobehavior<GlobalDataManager>.Instance.belongings.RemoveAll(b => b.StringId.ToLower() == belongingId.ToLower());
    }

    /// <summary>
    /// Sets the static UIHider visibility flag first, then unhides the inventory UI.
    /// </summary>
    private void Inventory_Show(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command inventory_show. 0 parameters are expected.");
          return;
      }

      UIHider.UisAreVisible = true;
      InventoryManagerUI.Instance.HideUI(false);
    }

    /// <summary>
    /// Turns on dirt spawning. No command in this class turns it off again.
    /// </summary>
    private void Dirt_Allow_Spawn(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command start_dirt. 0 parameters are expected.");
          return;
      }

      SingletonFindableMonobehavior<DirtSpawnSystem>.Instance.AllowDirtSpawning();
    }

    /// <summary>
    /// Parses the argument with bool.Parse, as exit_lock does: "true" shows all wallable areas and
    /// "false" hides them.
    /// </summary>
    private void WallableAreas_Show(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command wallableareas_show. 1 parameters are expected.");
          return;
      }

      bool showAreas = bool.Parse(parameters[0]);

      SingletonFindableMonobehavior<WallablePreviewSystem>.Instance.ShowAllAreas(showAreas);
    }

    /// <summary>
    /// Stores the bottle spawn level in global data. Level 1 also records the current day count as
    /// the day bottles were unlocked; other levels leave that day alone. Example: on day 4,
    /// "bottles_set_spawn 1" stores day 4 and level 1.
    /// </summary>
    private void Bottles_Set_Spawn(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command bottles_set_spawn. 1 parameters are expected.");
          return;
      }

      int level = int.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);

      if (level == 1)
      {
        SingletonFindableMonobehavior<GlobalDataManager>.Instance.dayBottlesUnlockedVar.Value = 
          SingletonFindableMonobehavior<ClockManager>.Instance.dayCount;
      }

      SingletonFindableMonobehavior<GlobalDataManager>.Instance.bottleSpawnLvlVar.Value = level;
    }

    // quest and NPC relationship nodes
    private void Quest_Start(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command start_quest. 1 parameter is expected.");
          oncomplete?.Invoke();
          return;
      }
      // Completes as soon as questSystem returns, so the quest change is in place before the next
      // dialogue line runs.
      questSystem.StartQuest(parameters[0]);
      
      oncomplete();
    }

    private void Quest_Set_Stage(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 2)
      {
          Debug.LogError("Invalid number of parameters for yarn command set_quest_stage. 2 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }
      // Example: "quest_set_stage questA 2" parses 2 with the invariant culture and passes it
      // along with the quest id.
      var stage = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
      questSystem.SetQuestStage(parameters[0], stage);
      
      oncomplete();
    }

    private void Quest_Complete(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command complete_quest. 1 parameter is expected.");
          oncomplete?.Invoke();
          return;
      }
      questSystem.CompleteQuest(parameters[0]);

      oncomplete();
    }

    private void Quest_Cancel(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command cancel_quest. 1 parameter is expected.");
          oncomplete?.Invoke();
          return;
      }
      questSystem.CancelQuest(parameters[0]);

      oncomplete();
    }

    /// <summary>
    /// Sets the status of one objective from a quest id, an objective order number and a status
    /// name. NumberStyles.Number allows a sign, a decimal point and thousands separators but no
    /// exponent, unlike the Float style used elsewhere. Enum.Parse matches ObjectiveStatus names
    /// case-sensitively and throws ArgumentException for an unknown name.
    /// </summary>
    private void Quest_Set_Objective(string[] parameters, Action oncomplete)
    {
      if (parameters == null || parameters.Length != 3)
      {
          Debug.LogError("Invalid number of parameters for yarn command set_objective_status. 3 parameters are expected.");
          oncomplete?.Invoke();
          return;
      }

      var questStringId = parameters[0];
      var objectiveOrder = int.Parse(parameters[1], NumberStyles.Number, CultureInfo.InvariantCulture);
      var objectiveStatus = Enum.Parse<ObjectiveStatus>(parameters[2]);

      questSystem.SetObjectiveStatus(questStringId, objectiveOrder, objectiveStatus);
      
      oncomplete();
    }

    /// <summary>
    /// Starts an emote animation by name on an NPC that is in the scene. The emote name is not
    /// validated here.
    /// </summary>
    private void Emote_Start(string[] parameters)
    {
      if (parameters == null || parameters.Length != 2)
      {
          Debug.LogError("Invalid number of parameters for yarn command emoji_start. 2 parameters are expected.");
          return;
      }

      string npcName = parameters[0];

      if (!NPC.IsNPCInTheScene(npcName))
      {
          Debug.LogError("Could not find NPC named \"" + npcName + "\" in the scene.");
          return;
      }

      NPC npc = NPC.GetNPCByName(npcName);
      string emote = parameters[1];

      npc.Emote.StartAnimation(emote);
    }

    /// <summary>
    /// Stops the NPC's current emote animation, after the same in-scene check as emote_start.
    /// </summary>
    private void Emote_Stop(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command emoji_stop. 1 parameters are expected.");
          return;
      }

      string npcName = parameters[0];

      if (!NPC.IsNPCInTheScene(npcName))
      {
          Debug.LogError("Could not find NPC named \"" + npcName + "\" in the scene.");
          return;
      }

      NPC npc = NPC.GetNPCByName(npcName);
      npc.Emote.StopAnimation();
    }

    /// <summary>
    /// Records the marker name on the CutsceneManager by applying += to its markersBlocking field;
    /// what that field does with it is defined in CutsceneManager.
    /// </summary>
    private void Marker(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command marker. 1 parameter is expected.");
          return;
      }

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      cutsceneManager.markersBlocking += parameters[0];
      
      Debug.Log("marker " + parameters[0]);
    }

    /// <summary>
    /// Sets the dialogue container's blockedByMarker flag, which marker_unblock clears. Both
    /// commands accept a null or an empty argument array.
    /// </summary>
    private void Marker_Block(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command marker_block. 0 parameters is expected.");
          return;
      }

      DialogueContainerUI dialogueUi = SingletonFindableMonobehavior<DialogueContainerUI>.Instance;
      dialogueUi.blockedByMarker = true;
      
      Debug.Log("marker_block");
    }

    private void Marker_Unblock(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command marker_unblock. 0 parameters is expected.");
          return;
      }

      DialogueContainerUI dialogueUi = SingletonFindableMonobehavior<DialogueContainerUI>.Instance;
      dialogueUi.blockedByMarker = false;
      
      Debug.Log("marker_unblock");
    }

    /// <summary>
    /// Starts the named cutscene through CutsceneManager. The later cutscene_* commands act on its
    /// currentCutscene.
    /// </summary>
    private void Cutscene_Start(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_start. 1 parameter is expected.");
          return;
      }

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      cutsceneManager.StartCutscene(parameters[0]);      
    }

    /// <summary>
    /// Maps an integer to a camera target mode: 0 player, 1 in-between, 2 NPC, 3 point, 4 speaker.
    /// Any other number, or having no current cutscene, changes nothing but still logs. Mode 3 also
    /// sets camera dampening to 4 on the same current cutscene.
    /// </summary>
    private void Cutscene_Target(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_target. 1 parameter is expected.");
          return;
      }

      var target = int.Parse(parameters[0], NumberStyles.Number, CultureInfo.InvariantCulture);

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      Cutscene cutscene = cutsceneManager.currentCutscene;

      if (cutscene)
      {
        switch (target)
        {
          case 0:
            cutscene.SwitchTarget(Cutscene.CameraTargetMode.Player);
            break;
          case 1:
            cutscene.SwitchTarget(Cutscene.CameraTargetMode.Inbetween);
            break;
          case 2:
            cutscene.SwitchTarget(Cutscene.CameraTargetMode.NPC);
            break;
          case 3:
            cutscene.SwitchTarget(Cutscene.CameraTargetMode.Point);
            SingletonFindableMonobehavior<CutsceneManager>.Instance.currentCutscene.SwitchCameraDampening(4f);
            break;
          case 4:
            cutscene.SwitchTarget(Cutscene.CameraTargetMode.Speaker);
            break;
        }
      }
      Debug.Log("cutscene_target");
    }

    /// <summary>
    /// Passes the zoom number straight to SwitchCameraMode, which decides what values are valid.
    /// With no current cutscene nothing happens and nothing is logged.
    /// </summary>
    private void Cutscene_Zoom(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_zoom. 1 parameter is expected.");
          return;
      }

      var zoom = int.Parse(parameters[0], NumberStyles.Number, CultureInfo.InvariantCulture);

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      Cutscene cutscene = cutsceneManager.currentCutscene;

      if (cutscene)
      {
        cutscene.SwitchCameraMode(zoom);
        Debug.Log("cutscene_zoom");
      }
    }

    /// <summary>
    /// Moves the current cutscene's camera to its next point. Unlike marker_block, this handler
    /// requires a non-null array with no entries.
    /// </summary>
    private void Cutscene_Next_Point(string[] parameters)
    {
      if (parameters == null || parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_next_point. 0 parameters are expected.");
          return;
      }

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      Cutscene cutscene = cutsceneManager.currentCutscene;

      if (cutscene)
      {
        cutscene.NextCameraPoint();
        Debug.Log("cutscene_next_point");
      }
    }
    
    /// <summary>
    /// Jumps the camera to a point by index; handling of out-of-range indices is left to Cutscene.
    /// </summary>
    private void Cutscene_Set_Point(string[] parameters)
    {
      if (parameters == null || parameters.Length != 1)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_set_point. 1 parameter is expected.");
          return;
      }

      var point = int.Parse(parameters[0], NumberStyles.Number, CultureInfo.InvariantCulture);

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      Cutscene cutscene = cutsceneManager.currentCutscene;

      if (cutscene)
      {
        cutscene.SwitchToCameraPoint(point);
      }
    }

    /// <summary>
    /// Starts the named path on every NPC in the current cutscene whose npcName matches exactly.
    /// NPCs outside the cutscene's npcList are not searched, and each match must have an
    /// NPCWorldMover component.
    /// </summary>
    private void Cutscene_Npc_Move(string[] parameters)
    {
      if (parameters == null || parameters.Length != 2)
      {
          Debug.LogError("Invalid number of parameters for yarn command cutscene_npc_move. 2 parameters are expected.");
          return;
      }

      var npcName = parameters[0];
      var pathName = parameters[1];

      CutsceneManager cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
      Cutscene cutscene = cutsceneManager.currentCutscene;

      if (cutscene)
      {
        foreach(NPC cutsceneAgent in cutscene.npcList)
        {
          if (cutsceneAgent.NpcSettings.npcName == npcName)
          {
            cutsceneAgent.GetComponent<NPCWorldMover>().StartPath(pathName);
            Debug.Log("cutscene_npc_move " + cutsceneAgent.NpcSettings.npcName);
          }
        }
      }
    }

    #endregion



    /// <summary>
    /// Tells the background scroller to start its transition. The null test uses Unity's object
    /// check, so a missing or destroyed scroller is skipped without an error.
    /// </summary>
    private void Intro_Cliffs(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command intro_cliffs. 0 parameters are expected.");
          return;
      }

      BackgroundScroller backgroundScroller = SingletonFindableMonobehavior<BackgroundScroller>.Instance;
      if (backgroundScroller)
      {
        backgroundScroller.switchToTransition = true;
      }
        Debug.Log("intro_cliffs");
    }

    /// <summary>
    /// Second intro step: tells the same scroller to switch to the terminal scenery.
    /// </summary>
    private void Intro_Tunnel(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command intro_tunnel. 0 parameters are expected.");
          return;
      }

      BackgroundScroller backgroundScroller = SingletonFindableMonobehavior<BackgroundScroller>.Instance;
      if (backgroundScroller)
      {
        backgroundScroller.switchToTerminal = true;
      }
    }

    /// <summary>
    /// Tells the bus to drive off if a BusIntroDropoff exists; intro_end below calls IntroEnd on
    /// the same object.
    /// </summary>
    private void Intro_Dropoff(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command dropoff. 0 parameters are expected.");
          return;
      }

      BusIntroDropoff busMover = SingletonFindableMonobehavior<BusIntroDropoff>.Instance;
      if (busMover)
      {
        busMover.BusDriveOff();
      }
    }

    private void Intro_End(string[] parameters)
    {
      if (parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command EndIntro. 0 parameters are expected.");
          return;
      }

      BusIntroDropoff busMover = SingletonFindableMonobehavior<BusIntroDropoff>.Instance;
      if (busMover)
      {
        busMover.IntroEnd();
      }
    }

    /// <summary>
    /// Opens the pipe sequence if one exists in the scene.
    /// </summary>
    private void Cannery_Open_Pipes(string[] parameters)
    {
      if(parameters != null && parameters.Length != 0)
      {
          Debug.LogError("Invalid number of parameters for yarn command CanneryOpenPipes. 0 parameters are expected.");
          return ;
      }

      PipeSequence pipeSequence = SingletonFindableMonobehavior<PipeSequence>.Instance;
      if (pipeSequence)
      {
        pipeSequence.Open();
      }
    }

    /// <summary>
    /// Switches the music to the named track through MusicManager.
    /// </summary>
    private void Music_Switch(string[] parameters)
    {
      if(parameters == null || parameters.Length != 1)
      {
        Debug.LogError("Invalid number of parameters for yarn command music_switch. 1 parameter is expected.");
        return;
      }
      SingletonFindableMonobehavior<MusicManager>.Instance.SwitchMusic(parameters[0]);
    }

    #endregion

    #region Function Functions
    /// <summary>
    /// Yarn adapter: turns both Value arguments into strings and forwards them, so dialogue and
    /// ExecuteFunction share one body. It reads two indices, matching the count of 2 declared in
    /// Awake.
    /// </summary>
    private object Shopping_List_Count_Func(Value[] parameters)
    {
      return Shopping_List_Count(parameters[0].AsString, parameters[1].AsString);
    }

    /// <summary>
    /// Returns how many of the item the named customer wants, as an int boxed in object. The NPC
    /// must exist and have a Customer component; neither is checked.
    /// </summary>
    private object Shopping_List_Count(params string[] parameters)
    {
      string npcName = parameters[0];
      string itemName = parameters[1];

      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);

      Customer customer = NPC.GetNPCByName(npcName).GetComponent<Customer>();

      return customer.ShoppingList.GetWantedQuantity(item);
    }

    private object Trade_Get_Level_Func(Value[] parameters)
    {
        return Trade_Get_Level(parameters[0].AsString);
    }

    /// <summary>
    /// Returns the vendor's trade level, or 0 for a vendor with no trade-deal entry, so scripts can
    /// compare it to a number without a lookup failure.
    /// </summary>
    private object Trade_Get_Level(params string[] parameters)
    {
        string vendorName = parameters[0];
        GlobalDataManager globalData = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
        if (!globalData.TradeDealsData.ContainsKey(vendorName)) return 0;
        return globalData.TradeDealsData[vendorName].TradeLevel;
    }

    private object Perks_Unlocked_Amount_Func(Value[] parameters)
    {
        return Perks_Unlocked_Amount(parameters[0].AsString);
    }

    /// <summary>
    /// Counts unlocked perks whose vendor name matches case-insensitively. Example: unlocked perks
    /// listed under "vendorA" and "VendorA" both count for "VENDORA". A null perk dictionary gives
    /// 0.
    /// </summary>
    private object Perks_Unlocked_Amount(params string[] parameters)
    {
        string vendorName = parameters[0];
        GlobalDataManager globalData = SingletonFindableMonobehavior<GlobalDataManager>.Instance;

        if (globalData.TradePerks == null) return 0;

        int count = 0;
        foreach (TradePerk item in globalData.TradePerks.Values)
        {
          if (item.vendorName.ToLower() == vendorName.ToLower() && item.unlocked) count += 1;
        }

        return count;
    }

    /// <summary>
    /// Reads four indices, matching the count of 4 declared for item_can_give in Awake.
    /// </summary>
    private object Item_Can_Give_Func(Value[] parameters)
    {
      return Item_Can_Give(
          parameters[0].AsString, 
          parameters[1].AsString, 
          parameters[2].AsString, 
          parameters[3].AsString);
    }

    /// <summary>
    /// Returns 1 or 0 instead of a bool so Yarn scripts get a number. "all" and "partially" choose
    /// the last argument of CanAdd (false and true), and the word is lowercased first, so "ALL"
    /// also works. Example: "item_can_give(npcA, apple, 30, all)" asks whether all 30 fit. Any
    /// other word logs and returns 0.
    /// </summary>
    private object Item_Can_Give(params string[] parameters)
    {
      string npcName = parameters[0];
      string itemName = parameters[1];
      int number = int.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture);
      string type = parameters[3].ToLowerInvariant();

      NPC npc = NPC.GetNPCByName(npcName);
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);
      IInventory inventory = npc.GetComponent<InventoryHolder>().Inventory;

      switch (type)
      {
        case "all":
          {
            return inventory.CanAdd(item, number, false, false) ? 1 : 0;
          }
          
        case "partially":
          {
            return inventory.CanAdd(item, number, false, true) ? 1 : 0;
          }
        default:
          {
            Debug.LogError("The fourth parameter can be either \"all\" or \"partially\"");
            return 0;
          }
      }
    }

    private object Item_Can_Give_And_Afford_Func(Value[] parameters)
    {
      return Item_Can_Give_And_Afford(
        parameters[0].AsString, 
        parameters[1].AsString, 
        parameters[2].AsString, 
        parameters[3].AsString);
    }

    /// <summary>
    /// Combines the item_can_give check and a money check into one 1 or 0 answer. The item must be
    /// a PlaceableItem because its Price is read; any other item kind throws InvalidCastException
    /// at the cast.
    /// </summary>
    private object Item_Can_Give_And_Afford(params string[] parameters)
    {
      string npcName = parameters[0];
      string itemName = parameters[1];
      int number = int.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture);
      string type = parameters[3].ToLowerInvariant();

      NPC npc = NPC.GetNPCByName(npcName);
      PlaceableItem item = (PlaceableItem) SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);
      IInventory inventory = npc.GetComponent<InventoryHolder>().Inventory;

      // Both flags start false, so an unknown type word leaves canGive false and the result is 0
      // even when the money is enough. The cost is price times count: a price of 30 and a count of
      // 4 need at least 120 in playerMoney.
      bool canGive = false;
      bool enoughMoney = false;

      switch (type)
      {
        case "all":
          {
            canGive = inventory.CanAdd(item, number, false, false);
            break;
          }
          
        case "partially":
          {
            canGive = inventory.CanAdd(item, number, false, true);
            break;
          }
        default:
          {
            Debug.LogError("The fourth parameter can be either \"all\" or \"partially\"");
            break;
          }
      }
      // Check if the Player has enough money
      if (playerMoney.Value >= item.Price * number)
      {
        enoughMoney = true;
      }
      else
      {
        enoughMoney = false;
      }

      // return 1 if both hold
      return canGive && enoughMoney ? 1 : 0;
    }

    private object Item_Can_Afford_Func(Value[] parameters)
    {
      return Item_Can_Afford(parameters[0].AsString, parameters[1].AsString, parameters[2].AsString);
    }

    /// <summary>
    /// Answers either "can the player afford this many of the item?" or the opposite question,
    /// chosen by the third argument. That argument is parsed as an integer and turned into a bool,
    /// where any non-zero value is true. The result is 1 when affordability equals that flag.
    /// Example: price 30, count 2, money 50 gives a cost of 60, which is more than 50, so flag 1
    /// returns 0 and flag 0 returns 1.
    /// </summary>
    private object Item_Can_Afford(params string[] parameters)
    {    
      string itemName = parameters[0];
      int number = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
      bool can_Afford = Convert.ToBoolean(int.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture));

      PlaceableItem item = (PlaceableItem) SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);
      
      // Check if the Player has enough money
      if (playerMoney.Value >= item.Price * number)
      {
        int returnValue;

        if (can_Afford){
          returnValue = 1;
        }
        else
        {
          returnValue = 0;
        }

        return returnValue;
      }
      else
      {
        return can_Afford ? 0 : 1;
      }
    }


    private object Item_Get_Count_Func(Value[] parameters)
    {
      return Item_Get_Count(parameters[0].AsString, parameters[1].AsString);
    }

    /// <summary>
    /// Returns the NPC inventory's count of the item. Neither the NPC nor the item is checked for
    /// existence.
    /// </summary>
    private object Item_Get_Count(params string[] parameters)
    {
      string npcName = parameters[0];
      string itemName = parameters[1];

      NPC npc = NPC.GetNPCByName(npcName);
      Item item = SingletonScriptableObject<ItemDatabase>.Instance.GetItem(itemName);

      return npc.GetComponent<InventoryHolder>().Inventory.GetItemCount(item);
    }

    #region Highlighted Items Funcs
    private object Item_Highlighted_Id_Func(Value[] parameters)
    {
      return Item_Highlighted_Id();
    }

    /// <summary>
    /// Returns the StringId of the player's selected item, or "Empty" when nothing is selected or
    /// the stack has no item, so scripts can compare against a fixed string.
    /// </summary>
    private object Item_Highlighted_Id(params string[] parameters)
    {
      ItemStack stack = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();
      
      if (stack == null || stack.Item == null)
      {
        return "Empty";
      }
      
      return stack.Item.StringId;
    }

    private object Item_Highlighted_Type_Func(Value[] parameters)
    {
      return Item_Highlighted_Type();
    }

    /// <summary>
    /// Classifies the selected item by type. The checks run in the order CommercialItem,
    /// PlaceableItem, WallableItem, and the first match wins. Any other item type logs and returns
    /// "Error".
    /// </summary>
    private object Item_Highlighted_Type(params string[] parameters)
    {
      ItemStack stack = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();
      
      if (stack == null || stack.Item == null)
      {
        return "Empty";
      }

      if (stack.Item is CommercialItem)
      {
        return "CommercialItem";
      }
      if (stack.Item is PlaceableItem)
      {
        return "PlaceableItem";
      }
      if (stack.Item is WallableItem)
      {
        return "WallableItem";
      }
      else
      {
        Debug.LogError("Item_Highlighted_Type failed to itdentify item type");
        return "Error";
      }
    }
    #endregion Highlighted Items Funcs

    #region Quest Funcs
    private object Quest_Get_Stage_Func(Value[] parameters)
    {
      return Quest_Get_Stage(parameters[0].AsString);
    }

    private object Quest_Get_Stage(params string[] parameters)
    {
      string questName = parameters[0];
      // Returns whatever GetQuestStage reports for the quest id, boxed as object.
      return questSystem.GetQuestStage(questName);
    }

    private object Quest_Get_Status_Func(Value[] parameters)
    {
      return Quest_Get_Status(parameters[0].AsString);
    }

    private object Quest_Get_Status(params string[] parameters)
    {
      string questName = parameters[0];
      // Turns the status enum into its name, such as "Active", so scripts compare strings.
      return questSystem.GetQuestStatus(questName).ToString();
    }
    #endregion Quest Funcs

    #region Belonging Funcs
    private object Belonging_Has_Func(Value[] parameters)
    {
      return Belonging_Has(parameters[0].AsString, parameters[1].AsString);
    }

    private object Belonging_Has(params string[] parameters)
    {      
      // The Yarn adapter always passes two strings, so this check matters only for callers that go
      // through ExecuteFunction.
      if (parameters == null || parameters.Length != 2)
      {
          Debug.LogError("Invalid number of parameters for yarn command remove_belonging. 2 parameters are expected.");
          return false;
      }

      string npcName = parameters[0];
      // Parses the second argument with the Float style; a non-numeric value throws
      // FormatException before any result is returned.
      int belongingCount = int.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
      
      return true;
    }


    #endregion
    #endregion
  }
}
