/*
 * Applies a bomb's damage to the current encounter, if there is one, and raises onExploded for
 * listeners such as the spawner; the done flag limits this to one explosion per bomb.
 */
using UnityEngine;
using System;

namespace Game
{
    public class Bomb : MonoBehaviour
    {
        public static Action<Bomb> onExploded;


        bool done;

        void Awake()
        {
            done = false;
        }

        public bool IsDone()
        {
            return done;
        }

        public void OnBombExploded()
        {
            // A bomb goes off once.
            if (done)
            {
                return;
            }
            Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
            if (encounter != null)
            {
                encounter.DoBombDamage();
            }
            onExploded?.Invoke(this);
            // The flag is set after the event, so a listener calling IsDone during onExploded
            // still sees false.
            done = true;
        }
    }
}
