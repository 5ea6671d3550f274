using System;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Events;

namespace Quatabex.Core
{
    /// <summary>
    /// Segment is part of a path.
    /// Should be assigned to NPC. NPC will interpret the Segment.
    /// Path has a list of Segments that will be executed in the order.
    /// Schedule has list of Paths. NPC should move through them when the time comes.
    /// </summary>
    [Serializable]
    public abstract class Segment
    {
        //Should set the same variables in paralels to be able to switch it in inspector at runtime
        protected Segment()
        {
        }
    }

    [Serializable]
    public class TalkSegment : Segment
    {
        public YarnProgram yarnProgram;
    }

    [Serializable]
    public class MoveToSegment : Segment
    {
        public Transform point;
        
        //When -1 it means that standard pathfinidng speed is used
        public float customSpeed = -1;

        public MoveToSegment(Transform point)
        {
            this.point = point;
        }

        public MoveToSegment()
        {
        }
    }

    [Serializable]
    public class EventSegment : Segment
    {
        public UnityEvent method;
    }

    /// <summary>
    /// This segment indicates the instant the NPC enters the scene.
    /// At that time, the GameObject of the NPC is set to active (their sprite, collider, and interaction script will appear).
    /// This is useful to mark the entrance from outside onto the level.
    /// 
    /// </summary>
    [Serializable]
    public class EnterSceneSegment : Segment
    {
        public Transform levelEntry;
    }

    [Serializable]
    public class LeaveSceneSegment : Segment
    {
        public int h;
        public int m;
    }

    [Serializable]
    public class FaceAtSegment : Segment
    {
        public enum Direction
        {
            Transform = 0,
            Up = 1,
            UpRight = 2,
            Right = 3,
            DownRight = 4,
            Down = 5,
            DownLeft = 6,
            Left = 7,
            UpLeft = 8,
        }

        public Direction direction = Direction.Transform;
        public Transform transformTarget;

        public Vector2 GetDirectionVector()
        {
            switch (direction)
            {
                case Direction.Up:
                    return Vector2.up;
                case Direction.UpRight:
                    return new Vector2(1, 1);
                case Direction.Right:
                    return Vector2.right;
                case Direction.DownRight:
                    return new Vector2(1, -1);
                case Direction.Down:
                    return Vector2.down;
                case Direction.DownLeft:
                    return new Vector2(-1, -1);
                case Direction.Left:
                    return Vector2.left;
                case Direction.UpLeft:
                    return new Vector2(-1, 1);
                default:
                    return Vector2.zero;
            }
        }
    }


    /// <summary>
    /// This segment allows the NPC to face a particular direction (for example, when sitting on a bench).
    /// The direction is kept while the NPC waits for the given duration.
    /// If the duration is zero, the segment is skipped.
    /// </summary>
    [Serializable]
    public class FaceAndWaitSegment : Segment
    {
        public enum Direction
        {
            Transform = 0,
            Up = 1,
            UpRight = 2,
            Right = 3,
            DownRight = 4,
            Down = 5,
            DownLeft = 6,
            Left = 7,
            UpLeft = 8,
        }

        public Direction direction;
        public Transform transformTarget;
        public float duration = 1f;

        public Vector2 GetDirectionVector()
        {
            switch (direction)
            {
                case Direction.Up:
                    return Vector2.up;
                case Direction.UpRight:
                    return new Vector2(1, 1);
                case Direction.Right:
                    return Vector2.right;
                case Direction.DownRight:
                    return new Vector2(1, -1);
                case Direction.Down:
                    return Vector2.down;
                case Direction.DownLeft:
                    return new Vector2(-1, -1);
                case Direction.Left:
                    return Vector2.left;
                case Direction.UpLeft:
                    return new Vector2(-1, 1);
                default:
                    return Vector2.zero;
            }
        }
    }

    [Serializable]
    public class WaitSegment : Segment
    {
        //Time NPC will stay before moving onto the next Segment
        public float duration = 1f;
    }

    [Serializable]
    public class MarkerSegment : Segment
    {
        public string LETTER;
    }
}
