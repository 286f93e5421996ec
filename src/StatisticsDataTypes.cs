/*
 * Defines the statistic records that are both recorded during a level and used as goals to test
 * against. Each subclass stamps strType with one of the string constants in its constructor.
 * TemporaryLevelStatistics matches records by that string and casts on it, so each class and its
 * constant must stay paired. Some constructors set bDefaultToTrue, which makes a goal count as met
 * when no record of its type has been stored yet.
 */
using UnityEngine;

public class StatisticsDataTypes
{
    /// <summary>
    /// These strings are the switch keys in TemporaryLevelStatistics. If two classes shared one,
    /// records would be cast to the wrong class.
    /// </summary>
    public const string ENEMY_DEFEATED              = "EnemyDefeated";
    public const string SCENE_OBJECTS_REMAINING     = "SceneObjectsRemaining";
    public const string TIME_PASSED                 = "TimePassed";
    public const string LEVEL_COMPLETE              = "LevelComplete";
    public const string SCORE_ACHIEVED              = "ScoreAchieved";
    public const string COMBO_REACHED               = "ComboAchieved";
    public const string CASTLE_HEALTH               = "CastleHealth";
    public const string WEAPON_FIRED                = "WeaponFired";
    public const string CASTLE_HITS                 = "CastleHits";
    public const string COINS_COLLECTED             = "CoinCollection";
    public const string TORCHES_EXTINGUISHED        = "TorchesExtinguished";
    public const string ENEMY_HIT_WITH_WEAPON       = "EnemyWithWeapon";
    public const string ACCURACY                    = "Accuracy";
    public const string HOG_DWARF_KNOCK_OFF         = "DwarfHogKnockOff";
    public const string DUMMY                       = "Dummy";

    /// <summary>
    /// Base record. strType stays null unless a subclass constructor sets it.
    /// </summary>
    public class StatisticData
    {
        public string   strType;
        public bool     bDefaultToTrue; // In the case where a condition is reliant on this statistic
                                        // To register complete
    }

    /// <summary>
    /// As an update, iDefeatedCount is added to the stored count for the same enemy type. As a
    /// goal, it is the minimum number needed.
    /// </summary>
    public class EnemyDefeatedStatistic : StatisticData
    {
        public EnemyTypes   eEnemyType;
        public int          iDefeatedCount;

        public EnemyDefeatedStatistic(EnemyTypes eEnemyType, int iDefeatedCount)
        {
            strType             = ENEMY_DEFEATED;
            this.eEnemyType     = eEnemyType;
            this.iDefeatedCount = iDefeatedCount;
        }
    }

    /// <summary>
    /// Each update overwrites the stored value. A goal is met when the stored count is at or below
    /// the goal's count.
    /// </summary>
    public class SceneObjectsRemainingStatistic : StatisticData
    {
        public int iRemaining;

        public SceneObjectsRemainingStatistic(int iRemaining)
        {
            strType             = SCENE_OBJECTS_REMAINING;
            this.iRemaining     = iRemaining;
        }
    }

    /// <summary>
    /// Updates add to the stored time. With bCompleteIfOver true, a goal is met once the total
    /// reaches fTimePassed; with false, it holds while the total is still at or under it.
    /// </summary>
    public class TimePassed : StatisticData
    {
        public float fTimePassed;
        public bool  bCompleteIfOver;

        public TimePassed(float fTimePassed, bool bCompleteIfOver = true)
        {
            strType                 = TIME_PASSED;
            this.fTimePassed        = fTimePassed;
            this.bCompleteIfOver    = bCompleteIfOver;
        }
    }

    public class LevelComplete : StatisticData
    {
        /// <summary>
        /// A later update sets the flag on the stored instance.
        /// </summary>
        public bool bComplete;

        public LevelComplete()
        {
            strType     = LEVEL_COMPLETE;
            bComplete   = false;
        }
    }

    public class ScoreAchieved : StatisticData
    {
        public int iScore;

        public ScoreAchieved(int iScoreAchieved)
        {
            strType     = SCORE_ACHIEVED;
            iScore      = iScoreAchieved;
        }
    }

    /// <summary>
    /// The stored combo keeps the highest value seen, not the latest one.
    /// </summary>
    public class ComboReached : StatisticData
    {
        public int iCombo;

        public ComboReached(int iComboReached)
        {
            strType     = COMBO_REACHED;
            iCombo      = iComboReached;
        }
    }

    /// <summary>
    /// Updates overwrite the stored health. The goal fails only when stored health is below
    /// iHealth, and it counts as met before any health has been recorded.
    /// </summary>
    public class CastleHealth : StatisticData
    {
        public int iHealth;

        public CastleHealth(int iHealth)
        {
            strType             = CASTLE_HEALTH;
            bDefaultToTrue      = true;
            this.iHealth        = iHealth;
        }
    }

    /// <summary>
    /// Updates add iFiredAmount for each weapon type string, one shot by default. With
    /// bGreaterThan, the goal needs at least iFiredAmount shots. Without it, the goal is an upper
    /// limit that holds until exceeded, which is why bDefaultToTrue is set.
    /// </summary>
    public class WeaponFired : StatisticData
    {
        public string   strWeaponType;
        public int      iFiredAmount;
        public bool     bGreaterThan;
        public bool     bRetainDescription; // Should the description retain what's been fired 
                                            // over the whole level rather than show temporary

        public WeaponFired(string strWeaponType, int iFiredAmount = 1, bool bGreaterThan = false, bool bRetainDescription = false)
        {
            strType                 = WEAPON_FIRED;
            this.strWeaponType      = strWeaponType;
            this.iFiredAmount       = iFiredAmount;
            this.bGreaterThan       = bGreaterThan;

            if (bGreaterThan == false)
            {
                bDefaultToTrue = true;
            }

            this.bRetainDescription = bRetainDescription;
        }
    }

    /// <summary>
    /// In stored records, updates add their hit counts into iHitsAllowed for each attack type. The
    /// goal fails once that total exceeds the goal's iHitsAllowed, and it holds by default until
    /// then.
    /// </summary>
    public class CastleHits : StatisticData
    {
        public string   strAttackType;
        public int      iHitsAllowed;

        public CastleHits(string strAttackType, int iHitsAllowed)
        {
            strType             = CASTLE_HITS;
            bDefaultToTrue      = true;
            this.strAttackType  = strAttackType;
            this.iHitsAllowed   = iHitsAllowed;
        }
    }

    /// <summary>
    /// Updates add iCoinsNeeded to the stored total. The goal is met once the total reaches the
    /// goal's value.
    /// </summary>
    public class CoinsCollected : StatisticData
    {
        public int  iCoinsNeeded;

        public CoinsCollected(int iCoinsNeeded)
        {
            strType                 = COINS_COLLECTED;
            this.iCoinsNeeded       = iCoinsNeeded;
        }
    }

    /// <summary>
    /// Updates add to the stored count. The goal counts as met until the stored count reaches
    /// iTorches, and at that point it fails.
    /// </summary>
    public class TorchesExtinguished : StatisticData
    {
        public int  iTorches;

        public TorchesExtinguished(int iTorches)
        {
            strType                 = TORCHES_EXTINGUISHED;
            this.iTorches           = iTorches;
            bDefaultToTrue          = true;
        }
    }

    /// <summary>
    /// Records are kept for each pair of enemy type and weapon. With bCompleteIfOver false, the
    /// goal is a limit: it holds while hits stay below iHit and fails once iHit is reached.
    /// </summary>
    public class EnemyHitWithWeapon : StatisticData
    {
        public EnemyTypes   eEnemyType;
        public WeaponTypes  eWeapon;
        public int          iHit;
        public bool         bCompleteIfOver;

        public EnemyHitWithWeapon(EnemyTypes eEnemyType, WeaponTypes eWeapon, int iHit, bool bCompleteIfOver = true)
        {
            strType                 = ENEMY_HIT_WITH_WEAPON;
            this.eEnemyType         = eEnemyType;
            this.eWeapon            = eWeapon;
            this.iHit               = iHit;
            this.bCompleteIfOver    = bCompleteIfOver;

            if (bCompleteIfOver == false)
            {
                bDefaultToTrue = true;
            }
        }
    }

    /// <summary>
    /// Stored records add up hits and misses. In a goal, iHits holds the required percentage
    /// instead: for example, 75 needs 3 hits out of 4 shots.
    /// </summary>
    public class Accuracy : StatisticData
    {
        public int iHits;
        public int iMisses;

        public Accuracy(int iHits, int iMisses)
        {
            strType         = ACCURACY;
            this.iHits      = iHits;
            this.iMisses    = iMisses;
        }
    }

    public class HogDwarfKnockOff : StatisticData
    {
        public int  iKnockedOff;

        public HogDwarfKnockOff(int iKnockedOff)
        {
            strType                 = HOG_DWARF_KNOCK_OFF;
            this.iKnockedOff        = iKnockedOff;
        }
    }
    
    // Stats this level does not track
    public class DummyStatistic : StatisticData
    {
        /// <summary>
        /// Returned by GetClosestStatistic when nothing matches. DUMMY has no case in UpdateData or
        /// IsEventComplete, so each update of this type is appended as a new record, and a goal of
        /// this type is never met because bDefaultToTrue stays false.
        /// </summary>
        public DummyStatistic()
        {
            strType = DUMMY;    
        }
    }
}
