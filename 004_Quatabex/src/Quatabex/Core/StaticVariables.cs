using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Constants shared across the game: physics layers and masks, blackboard keys, grid names.
    /// </summary>
    public static class StaticVariables
    {
        /// <summary>Walking speed per axis: the top-down view is foreshortened, so moving up or down is slower.</summary>
        public static readonly Vector2 SpeedAxisModifier = new Vector2(1f, 0.75f);

        public static class Layers
        {
            public const int Default = 0;
            /// <summary>Objects the player interacts with (shelves, crates, NPCs...).</summary>
            public const int Interactive = 6;
            /// <summary>Dirt the player cleans.</summary>
            public const int Dirt = 7;
            /// <summary>Walls and the things hung on them (posters).</summary>
            public const int Wallable = 8;
        }

        public static class LayerMasks
        {
            public static readonly int OnlyInteractive = 1 << Layers.Interactive;
            public static readonly int AllInteractive = (1 << Layers.Interactive) | (1 << Layers.Wallable);
            public static readonly int AllCleaning = 1 << Layers.Dirt;
        }

        public static class BlackBoardKeys
        {
            public static class Customer
            {
                public const string WaitingForCheckout = "WaitingForCheckout";
            }
        }

        public static class Grids
        {
            /// <summary>How much an agent has visited each cell, in [0;1].</summary>
            public const string Visited = "Visited";
        }
    }
}
