/*
 * Stand-in for the game's entity states: each state that src/Mdh names, declaring exactly the
 * methods that src/Mdh looks up. The states the fixes hook use attack speed plainly and keep what
 * they compute in public fields; the others have plain bodies.
 */
using UnityEngine;

namespace EntityStates
{
    public class EntityState
    {
        public virtual void OnEnter() { }
        public virtual void FixedUpdate() { }
        public virtual void OnExit() { }
    }

    public class BaseState : EntityState
    {
        /// <summary>
        /// In this stub the stats stay as assigned, 1 by default, since BaseState has no OnEnter.
        /// The game's BaseState copies attack speed and damage from the character body on entering,
        /// so a caller here must set the stat itself before OnEnter.
        /// </summary>
        public float attackSpeedStat = 1f;
        public float damageStat = 1f;
    }
}

namespace EntityStates.ClayBruiser.Weapon
{
    public class MinigunSpinUp : BaseState
    {
        public static float baseDuration = 1f;
        public float duration;

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / attackSpeedStat;
        }
        public override void FixedUpdate() => base.FixedUpdate();
        public override void OnExit() => base.OnExit();
    }

    public class MinigunSpinDown : BaseState
    {
        public static float baseDuration = 0.6f;
        public float duration;

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / attackSpeedStat;
        }
        public override void FixedUpdate() => base.FixedUpdate();
    }

    public class MinigunFire : BaseState
    {
        public static float baseFireInterval = 0.15f;
        /// <summary>The time from one shot to the next.</summary>
        public float fireInterval;
        public float fireTimer;

        public override void OnEnter() => base.OnEnter();
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            fireTimer -= Time.fixedDeltaTime;
            if (fireTimer <= 0f)
            {
                fireInterval = baseFireInterval / attackSpeedStat;
                fireTimer += fireInterval;
            }
        }
        public override void OnExit() => base.OnExit();
    }
}

namespace EntityStates.LunarWisp
{
    public class FireLunarGuns : BaseState
    {
        public static float baseDuration = 3f;
        public static float baseFireInterval = 0.1f;
        public float duration;
        /// <summary>The time from one shard to the next.</summary>
        public float fireInterval;
        public float fireTimer;

        public override void OnEnter()
        {
            base.OnEnter();
            duration = baseDuration / attackSpeedStat;
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            fireTimer -= Time.fixedDeltaTime;
            if (fireTimer <= 0f)
            {
                fireInterval = baseFireInterval / attackSpeedStat;
                fireTimer += fireInterval;
            }
        }
        public override void OnExit() => base.OnExit();
    }
}

namespace EntityStates.TitanMonster
{
    public class FireMegaLaser : BaseState
    {
        public static float fireFrequency = 8f;
        public static float damageCoefficient = 1f;
        public static float maxDistance = 1000f;
        public float fireStopwatch;
        public float damagePerTick;

        public override void OnEnter() => base.OnEnter();
        /// <summary>Fires fireFrequency × attackSpeedStat ticks a second.</summary>
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            fireStopwatch -= Time.fixedDeltaTime;
            if (fireStopwatch <= 0f)
            {
                fireStopwatch += 1f / (fireFrequency * attackSpeedStat);
                FireBullet(null, default, "MuzzleLaser", maxDistance);
            }
        }
        public override void OnExit() => base.OnExit();

        /// <summary>Each tick hits for less as attack speed rises, since more ticks fire.</summary>
        public void FireBullet(Transform modelTransform, Ray aimRay, string targetMuzzle, float maxDistance)
        {
            // This stub only stores the per-tick damage. The game's FireBullet also fires the
            // laser's bullet attack with it.
            damagePerTick = damageCoefficient * damageStat / (fireFrequency * attackSpeedStat);
        }
    }

    public class FireFist : BaseState
    {
        public Vector3 blastPosition;
        public float blastDelay;

        public override void OnEnter() => base.OnEnter();
        public override void FixedUpdate() => base.FixedUpdate();
        public override void OnExit() => base.OnExit();

        public void PlaceSingleDelayBlast(Vector3 position, float delay)
        {
            blastPosition = position;
            blastDelay = delay;
        }
    }
}

namespace EntityStates.GolemMonster
{
    public class ClapState : BaseState
    {
        public override void OnEnter() => base.OnEnter();
        public override void FixedUpdate() => base.FixedUpdate();
        public override void OnExit() => base.OnExit();
    }
}

namespace EntityStates.ParentMonster
{
    public class GroundSlam : BaseState
    {
        public override void OnEnter() => base.OnEnter();
        public override void FixedUpdate() => base.FixedUpdate();
        public override void OnExit() => base.OnExit();
    }
}

namespace EntityStates.BrotherMonster
{
    public class WeaponSlam : BaseState
    {
        public override void OnEnter() => base.OnEnter();
        public override void FixedUpdate() => base.FixedUpdate();
        public override void OnExit() => base.OnExit();
    }
}
