/*
 * Tracks the health of a damageable object. Hits from collisions, particles and triggers that
 * carry a DamageSource are queued in unappliedDamage, and Update drains that queue into life at
 * damageAppliedPerSecond. CheckLife caps life, adjusts the warning sounds and shows a one-time
 * repair tip. When life reaches zero it broadcasts OnDeath, detaches the listed transforms and
 * deactivates the object shortly afterwards. In network games the host's controlling copy writes
 * life and pending damage into view integers in thousandths. The other copies read these in
 * OnRemoteUpdate and send their hits to the owner as custom events.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Events;
using MuseBase.Multiplayer.Unity;

public class Target : MonoBehaviour {
    /// <summary>
    /// Action codes for custom events, shared by the senders and by OnCustomEvent.
    /// </summary>
    const int TargetHitAction = 1;
    const int TargetRestoreAction = 2;
    
    /// <summary>
    /// A lagging display value: each hit knocks it down with random jitter, and Update eases it
    /// back toward life.
    /// </summary>
    float wobbly;
    /// <summary>
    /// Reciprocal of maxLife, set in Start; it stays 1 until then, so the normalized values equal
    /// the raw ones.
    /// </summary>
    float invMax = 1f;
    float maxLife;
    
    public Transform me;
    bool isDead = false;
    
    public SmokingTarget smoker;
    
    public Transform[] detachOnDeath;
    public float life = 100f, unappliedDamage = 0f;
    public Allegiance side = Allegiance.Icarus;
    public bool destroyOnDeath = true;
    
    public Vector3 damageEmissionCenter = Vector3.zero;
    public float damageEmissionRadius = 5f;
    public float damageAppliedPerSecond = 100f;
    /// <summary>
    /// Registered in Awake and OnEnable and removed in OnDisable, so it holds only enabled targets,
    /// plus any that have woken but not yet been enabled.
    /// </summary>
    static List<Target> all = new List<Target>();
    public static List<Target> AllTargets {
        get { return all; }
    }

    /// <summary>
    /// Colliders currently inside the trigger, so each one deals a single hit until it leaves.
    /// </summary>
    List<Collider> damagedBy = new List<Collider>();
    
    public GameObject deathEffect = null;
    public AudioSource healthIndicatorNoise, damageIndicatorNoise;
    
    /// <summary>
    /// The value of life at which the player will get help on repairing the target.
    /// </summary>
    public float helpAtHealth = 0f;
    /// <summary>
    /// The key used to identify the help tip.
    /// </summary>
    public string helpKey = "";
    
    public long restoreTimeout;
    public MuseRemoteObject remoteObject = null;
    
    /// <summary>
    /// Linear scan that returns the first registered target whose GameObject name matches, or null.
    /// </summary>
    public static Target ByName(string nm) {
        foreach(var t in all) {
            if(t.name == nm) return t;
        }
        return null;
    }
    
    #region Makin life easier...
    public float NormalizedLife {
        // For example, life 25 with maxLife 100 gives 0.25.
        get { return life * invMax; }
    }
    
    public float WobblyLife {
        get { return wobbly * invMax; }
    }
    
    public float MaxLife {
        get { return maxLife; }
    }
    #endregion

    #region Unity event functions
    void Awake() {
        all.Add(this);
    }
    
    // Use this for initialization
    void Start () {
        me = transform;
        // maxLife comes from whatever life is at Start, so the inspector value sets the full
        // health.
        maxLife = life;
        wobbly = life;
        invMax = 1/maxLife;
        if(MuseMultiplayerGame.IsNetworkGame) {
            remoteObject = GetComponent<MuseRemoteObject>();
            if(remoteObject != null) {
                remoteObject.onCustomEvent += OnCustomEvent;
                remoteObject.onRemoteUpdate += OnRemoteUpdate;
            }
            
            if(remoteObject != null && MuseMultiplayerGame.Current.IsHost) {
                remoteObject.TakeControl();
                if(remoteObject.IsLocal && remoteObject.MyView != null) {
                    // Values are stored in thousandths, so life 42.5 becomes 42500; pending damage
                    // is rounded up so that a tiny remainder is not sent as 0.
                    remoteObject.MyView.SetInteger(0, (int)(life*1000));
                    remoteObject.MyView.SetInteger(1, (int)Mathf.Ceil(unappliedDamage*1000));
                }
            }
        }
    }
    
    void OnLevelWasLoaded() {
        // Refills only after Start has captured maxLife.
        if(maxLife > 0) life = maxLife;
    }
    
    public void OnDrawGizmosSelected () {
        var me = transform;
        Gizmos.color = Color.red;
        // Marks the spot where OnDeath spawns deathEffect; the radius is used only by this gizmo.
        Gizmos.DrawSphere(me.position + me.TransformDirection(damageEmissionCenter), damageEmissionRadius);
    }
    
    void OnCollisionEnter(Collision c) {
        ApplyDamageFrom(c.gameObject);
    }
    
    /// <remarks>
    /// We use collision events for particle systems so that we can have specific sub-
    /// components of the particle system specifically sending damage messages, rather
    /// than the entire thing. This reduces the number of trigger events we send, and
    /// lets us have finer grained checks so that we don't have all sorts of particles
    /// events doing damage as long as they're close.
    /// </remarks>
    void OnParticleCollision(GameObject other) {
        ApplyDamageFrom(other);
    }
    
    void OnTriggerEnter(Collider other) {
        if(!damagedBy.Contains(other)) {
            ApplyDamageFrom(other.gameObject);
            damagedBy.Add(other);
        }
    }
    
    void OnTriggerExit(Collider other) {
        damagedBy.Remove(other);
    }
    
    public void ApplyHealing(float h) {
        // Healing never revives a dead target; only RestoreHealth clears isDead.
        if(enabled == false || isDead == true) return;
        life += h;
        CheckLife();
    }
    
    /// <summary>
    /// Tells the other copies to restore, then restores locally. Only a copy whose object is local
    /// acts on the event.
    /// </summary>
    public void SendRestore() {
        if(remoteObject != null) {
            var evt = new MuseEvent(remoteObject.MyView.Id, TargetRestoreAction, MuseEvent.Scope.Public);
            remoteObject.SendCustomEvent(evt);
        }
        RestoreHealth();
    }
    
    public void RestoreHealth() {
        restoreTimeout = ShipManager.Instance.lastRemoteUpdate + (5000L * 1000L); // 5 seconds
        // Clearing isDead before CheckLife lets the death branch fire again later.
        isDead = false;
        life = maxLife;
        unappliedDamage = 0f;
        CheckLife();
    }
    
    // Update is called once per frame
    void Update () {
        // Damage drains only while the target is alive and no mission is complete. At 100 per
        // second and a 0.02 s frame, 2 points move from the queue to life, or fewer if less is
        // queued.
        if(unappliedDamage > 0 && !isDead) {
            if(MissionManager.Instance == null || MissionManager.Instance.MissionComplete == false) {
                float applFrame = damageAppliedPerSecond * Time.deltaTime;
                float applied = Mathf.Min(applFrame, unappliedDamage);
                unappliedDamage -= applied;
                if(unappliedDamage < 0) unappliedDamage = 0f;
                life -= applied;
                CheckLife();
            }
        }
        
        if(wobbly != life) {
            // Closes a deltaTime fraction of the gap each frame; a gap of 20 with a 0.02 s frame
            // closes by 0.4.
            wobbly += (life - wobbly) * Time.deltaTime;
        }
        if(remoteObject != null && MuseMultiplayerGame.Current.IsHost) {
            // The host takes control back when the object has no controller, and the controlling
            // copy republishes its state every frame.
            if(remoteObject.IsUncontrolled) remoteObject.TakeControl();
            if(remoteObject.IsLocal) {
                remoteObject.MyView.SetInteger(0, (int)(life*1000));
                remoteObject.MyView.SetInteger(1, (int)Mathf.Ceil(unappliedDamage*1000));
            }
        }
    }
    #endregion
    
    void CheckLife() {
        if(life >= maxLife) life = maxLife;
        SendMessage("OnHealthChange", life, SendMessageOptions.DontRequireReceiver);
        // Shows the repair tip once per key, only outside network games, once normalized life
        // falls to helpAtHealth or below.
        if(helpAtHealth > 0f && NormalizedLife <= helpAtHealth && helpKey.Length > 0 && Campaign.Instance != null && !Campaign.Instance.tipsViewed.Contains(helpKey) && !MuseMultiplayerGame.IsNetworkGame) {
            IcarusGameWindows.ShowRepairTutorial();
            PopupHelp.Instance.OnOnetimeHelpEvent(helpKey);
            Campaign.Instance.tipsViewed.Add(helpKey);
        }
        if(healthIndicatorNoise) {
            if(!healthIndicatorNoise.isPlaying) healthIndicatorNoise.Play();
            // The pitch rises from 0.25 at empty to 1.0 at full.
            healthIndicatorNoise.pitch = 0.25f + NormalizedLife * 0.75f;
        }
        // The damage sound plays below half health, with pitch going from 0.75 at half to 1.0 at
        // zero.
        if(damageIndicatorNoise && NormalizedLife < 0.5f) {
            if(!damageIndicatorNoise.isPlaying) damageIndicatorNoise.Play();
            damageIndicatorNoise.pitch = 0.5f + (1 - NormalizedLife) * 0.5f;
        } else if(damageIndicatorNoise && damageIndicatorNoise.isPlaying) {
            damageIndicatorNoise.Stop();
        }
        // Because isDead is set afterwards, this block runs once per death.
        if(life <= 0 && isDead == false) {
            if(healthIndicatorNoise) healthIndicatorNoise.Stop();
            if(isDead == false) {
                if(remoteObject != null) {
                    remoteObject.MyView.MarkDestroyed();
                }
                // BroadcastMessage also reaches this component's own OnDeath, which spawns
                // deathEffect.
                BroadcastMessage("OnDeath", SendMessageOptions.DontRequireReceiver);
                if(destroyOnDeath) {
                    StartCoroutine(FakeDestroy());
                    
                }
                if(detachOnDeath != null && detachOnDeath.Length > 0) {
                    foreach(var d in detachOnDeath) {
                        // Unparented transforms stay active when this object is deactivated.
                        d.parent = null;
                    }
                }
            }
            isDead = true;
        }
        MathLib.RefClamp(ref life, 0, maxLife);
    }
    
    /// <summary>
    /// After 0.2 s only the controlling copy destroys the remote object, and every copy deactivates
    /// itself. Deactivation calls OnDisable, which removes the target from the list.
    /// </summary>
    IEnumerator FakeDestroy() {
        yield return new WaitForSeconds(0.2f);
        if(remoteObject != null && remoteObject.IsLocal)
            remoteObject.RemoteDestroy();
        gameObject.SetActiveRecursively(false);
    }
    
    public void OnShipDeath(){
        // Queues all remaining life as damage, so Update drains it at the normal rate until death.
        unappliedDamage = life;
    }
    
    public void ApplyDamageFrom(GameObject source) {
        // Only a DamageSource marked localObject and on a different side deals damage.
        if(enabled == false) return;
        var d = source.GetComponent(typeof(DamageSource)) as DamageSource;
        if(d != null && d.localObject == true && d.side != side) { // no friendly fire
            if(d.side == Allegiance.Icarus && d.showHitsInHUD) {
                SpriteHUD.Instance.FlashWeaponHit(Camera.main.WorldToScreenPoint(me.position));
            }
            // Scores the kill when this hit brings queued damage up to life. With life 30, 10
            // queued, damage 15 and percentDamage 0.05 of maxLife 100, the total is 10+15+5 = 30,
            // so it scores. Requiring unappliedDamage < life keeps a target already doomed from
            // scoring again.
            if(unappliedDamage < life && side == Allegiance.Pirate && (MissionManager.Instance == null || !MissionManager.Instance.MissionComplete)) {
                var effectiveDamage = unappliedDamage + d.damage + d.percentDamage * maxLife;
                if(effectiveDamage >= life && IcarusPlayerObject.LocalPlayer != null) {
                    SendMessage("ScoreLocalKill");
                }
            }
            DamageLog.Record(d, this, d.damage + d.percentDamage*maxLife);
            // Called after the scoring check so that the check sees the queue as it was before
            // this hit.
            ApplyDamage(d.damage, d.percentDamage);
            d.SendMessage("OnHit", SendMessageOptions.DontRequireReceiver);
            // This reaches this component's OnHitBy, which forwards the hit to the owning copy.
            SendMessage("OnHitBy", d, SendMessageOptions.DontRequireReceiver);
        }
    }
    
    public void ApplyDamage(float damage, float percentDamage) {
        if(enabled == false) return;
        // Total damage is flat plus percentDamage times maxLife: 10 + 0.1 × 200 queues 30. The
        // wobbly value drops by that amount plus a random offset between -damage and damage.
        unappliedDamage += damage + percentDamage * maxLife;
        wobbly -= (damage + percentDamage * maxLife + Random.Range(-damage, damage));
    }
    
    
    #region Unity Events
    void OnEnable() {
        // Awake has already added this target, so Contains prevents a duplicate on the first
        // enable.
        if(!all.Contains(this)) all.Add(this);
        if(smoker != null) smoker.AddTarget(this);
    }
    
    void OnDisable() {
        all.Remove(this);
        if(smoker != null) smoker.RemoveTarget(this);
    }
    
    
    void OnDeath() {
        if(deathEffect) {
            Instantiate(deathEffect, me.position + me.rotation * damageEmissionCenter, Quaternion.identity);
        }
    }
    
    void OnHitBy(DamageSource d) {
        // Only copies that don't own a non-Icarus target send the hit on. The damage is encoded in
        // thousandths, which OnCustomEvent divides back out.
        if(enabled && side != Allegiance.Icarus) {
            if(MuseMultiplayerGame.IsNetworkGame) {
                if(remoteObject != null && remoteObject.IsLocal == false) {
                    var evt = new MuseEvent(remoteObject.MyView.Id, TargetHitAction, MuseEvent.Scope.Public);
                    evt.SetInteger(0, Mathf.CeilToInt(d.damage * 1000));
                    evt.SetInteger(1, (int)(d.percentDamage * 1000));
                    remoteObject.SendCustomEvent(evt);
                }
            }
        }
    }
    
    void OnCustomEvent(MuseEvent evt) {
        // Unity reports destroyed objects as equal to null, so events that arrive after
        // destruction are ignored.
        if(this == null) return;
        // Only the controlling copy applies hits and restores, and its state then reaches the
        // others through the view integers.
        if(remoteObject.IsLocal == true) {
            if(evt.Action == TargetHitAction) {
                ApplyDamage(evt.GetInteger(0) * 0.001f, evt.GetInteger(1) * 0.001f);
            } else if(evt.Action == TargetRestoreAction) {
                RestoreHealth();
            }
        }
    }
    
    void OnRemoteUpdate() {
        if(this == null) return;
        if(remoteObject != null && remoteObject.IsLocal == false) {
            int l = (int)remoteObject.MyView.GetInteger(0);
            int ud = (int)remoteObject.MyView.GetInteger(1);
            // When the owner reports at least 1 life (1000 thousandths) while this copy is dead,
            // RestoreHealth clears isDead. Life is then overwritten with the reported value.
            if(life <= 0 && l >= 1000) {
                RestoreHealth();
            }
            unappliedDamage = ud*0.001f;
            life = l*0.001f;
            // This lets remote copies run the death sequence when the reported life reaches zero.
            CheckLife();
        }
    }
    #endregion
}
