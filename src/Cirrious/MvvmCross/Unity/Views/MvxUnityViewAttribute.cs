using System;

namespace Cirrious.MvvmCross.Unity.Views
{
    /// <summary>
    /// Names the Resources path of the prefab a view is made from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxUnityViewAttribute : Attribute
    {
        public MvxUnityViewAttribute(string prefabPath)
        {
            PrefabPath = prefabPath;
        }

        public string PrefabPath { get; private set; }
    }
}
