// Stand-in for RAIN, the AI library: an action node's Start, Execute and Stop, and the AI with its
// body (the character's game object).
using System;
using UnityEngine;

namespace RAIN.Core
{
    public class AI
    {
        public GameObject Body { get; set; }
    }
}

namespace RAIN.Action
{
    public enum ActionResult
    {
        SUCCESS,
        RUNNING,
        FAILURE,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RAINActionAttribute : Attribute
    {
    }

    public abstract class RAINAction
    {
        public virtual void Start(RAIN.Core.AI ai)
        {
        }

        public virtual ActionResult Execute(RAIN.Core.AI ai)
        {
            return ActionResult.SUCCESS;
        }

        public virtual void Stop(RAIN.Core.AI ai)
        {
        }
    }
}
