// Stand-in for the DragonBones runtime for Unity: only what the game's scripts call. Nothing is
// loaded or drawn: playing an animation prints one plain line.
using System;
using UnityEngine;

namespace DragonBones
{
    public class UnityFactory
    {
        public static UnityFactory factory { get; } = new UnityFactory();

        public bool autoSearch { get; set; }

        public void LoadData(UnityDragonBonesData data, bool isUGUI, float armatureScale, float texScale)
        {
        }

        /// <summary>
        /// Ignores every name and the loaded data and only adds an empty component, where the real
        /// factory builds the named armature from data loaded earlier.
        /// </summary>
        public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName, string skinName, string textureAtlasName, GameObject gameObject)
        {
            return gameObject.AddComponent<UnityArmatureComponent>();
        }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        public UnityArmatureComponent()
        {
            animation = new Animation(this);
        }

        public Animation animation { get; }
    }

    public class Animation
    {
        readonly UnityArmatureComponent armature;

        internal Animation(UnityArmatureComponent armature)
        {
            this.armature = armature;
        }

        public void Play(string animationName)
        {
            Console.WriteLine(armature.gameObject.name + ": armature plays " + animationName);
        }
    }

    public class Armature
    {
    }

    public class UnityDragonBonesData
    {
    }
}
