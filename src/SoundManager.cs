/*
 * Plays the game's sounds through one persistent manager object. It covers background music loaded
 * from asset bundles, effects and voice lines on the listener's own sources, and positional sounds
 * from nearby tanks and objects through small pools of sources. Clip lists load lazily from
 * prefabs under Resources on first use and stay cached in fields. Gameplay code calls the Play
 * methods on Instance. Most voice methods first roll Random.value against a serialized factor,
 * then pick the _cn list or the other list by SettingUtil.LanguageSel. Update drives every fade
 * and timer, so fade requests only set state and take effect over later frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static singleton kept in mIns. The serialized ...RandomFactor floats are chances in 0..1,
/// compared against Random.value. With gameStartRandomFactor at 0.8, a draw of 0.75 passes and 0.85
/// does not, so about four battle starts in five say a line. A factor of 0 turns a line off, and 1
/// lets nearly every draw through.
/// </summary>
public class SoundManager : MonoBehaviour
{
    //パフォーマンス向上のためオーディオを可視範囲によってチェック

    static SoundManager mIns;

    //最初の開始音
    [SerializeField]
    private float gameStartRandomFactor = 0.8f;

    //被弾したとき
    [SerializeField]
    private float getHitRandomFactor = 0.2f;

    //敵に命中したとき
    [SerializeField]
    private float hitEnemyRandomFactor = 0.1f;

    //クリティカルヒット
    [SerializeField]
    private float criticalHitEnemyRandomFactor = 0.3f;

    //戦車破壊
    [SerializeField]
    private float myTankDeadRandomFactor = 0.2f;

    //その他の戦車が破壊されたとき
    [SerializeField]
    private float otherTankDeadRandomFactor = 0.2f;

    //ターゲットロック
    [SerializeField]
    private float lockedTargetRandomFactor = 0.2f;

    //軽い弾が当たらない場合
    [SerializeField]
    private float missTargetRandomFactor = 0.2f;

    //大砲が再装填されたとき
    [SerializeField]
    private float gunReloadedRandomFactor = 0.1f;

    //装填中
    [SerializeField]
    private float gunReloadingRandomFactor = 0.05f;

    //戦車アイテムを拾う
    [SerializeField]
    private float getGoingRandomFactor = 0.5f;

    //砲弾がない
    [SerializeField]
    private float noAmmoRandomFactor = 0.3f;

    /// <summary>
    /// Size of each positional pool (mOtherSoundAudio, mOtherTankSoundAudio, mDestroySoundAudio).
    /// At most five sounds of one pool play at once. A sixth request while all five are busy is
    /// dropped, not queued.
    /// </summary>
    private const int SoundObjNum = 5;

    #region AudioClips
    /// <summary>
    /// 戦闘開始
    /// </summary>
    private AudioClip[] _gameStartSE;
    /// <summary>
    /// Every clip list below uses the same pattern. The first read calls GetAudioList with the
    /// property's own name and caches the array in the backing field, so the prefab loads once. If
    /// the prefab is missing, the field stays null and the load is tried again on the next read.
    /// Callers that read Length or index the result then throw, so each named prefab must exist.
    /// </summary>
    private AudioClip[] gameStartSE
    {
        get
        {
            if (_gameStartSE == null)
            {
                _gameStartSE = GetAudioList("gameStartSE");
            }
            return _gameStartSE;
        }
    }
    private AudioClip[] _gameStartSpeed_cn;
    /// <summary>
    /// A list ending in _cn is chosen when SettingUtil.LanguageSel is true, and the list without
    /// the suffix otherwise, so the voice methods read the two as a pair.
    /// </summary>
    private AudioClip[] gameStartSpeed_cn
    {
        get
        {
            if (_gameStartSpeed_cn == null)
            {
                _gameStartSpeed_cn = GetAudioList("gameStartSpeed_cn");
            }
            return _gameStartSpeed_cn;
        }
    }

    /// <summary>
    /// 走る音-履帯.低速
    /// </summary>
    private AudioClip[] _trackSlowSound;
    /// <summary>
    /// The track and engine lists are not picked at random: InitTankAudioSource indexes them with
    /// (int)size - 1. Element i therefore belongs to the tank size whose value is i + 1.
    /// </summary>
    private AudioClip[] trackSlowSound
    {
        get
        {
            if (_trackSlowSound == null)
            {
                _trackSlowSound = GetAudioList("trackSlowSound");
            }
            return _trackSlowSound;
        }
    }

    /// <summary>
    /// 走る音-履帯.高速
    /// </summary>
    private AudioClip[] _trackFastSound;
    private AudioClip[] trackFastSound
    {
        get
        {
            if (_trackFastSound == null)
            {
                _trackFastSound = GetAudioList("trackFastSound");
            }
            return _trackFastSound;
        }
    }

    /// <summary>
    /// 発動機_アイドリング
    /// </summary>
    private AudioClip[] _engineIdleSound;
    private AudioClip[] engineIdleSound
    {
        get
        {
            if (_engineIdleSound == null)
            {
                _engineIdleSound = GetAudioList("engineIdleSound");
            }
            return _engineIdleSound;
        }
    }

    /// <summary>
    /// 発動機_起動
    /// </summary>
    private AudioClip[] _engineStartSound;
    private AudioClip[] engineStartSound
    {
        get
        {
            if (_engineStartSound == null)
            {
                _engineStartSound = GetAudioList("engineStartSound");
            }
            return _engineStartSound;
        }
    }

    /// <summary>
    /// 発動機_低速
    /// </summary>
    private AudioClip[] _engineSlowSound;
    private AudioClip[] engineSlowSound
    {
        get
        {
            if (_engineSlowSound == null)
            {
                _engineSlowSound = GetAudioList("engineSlowSound");
            }
            return _engineSlowSound;
        }
    }

    /// <summary>
    /// 発動機_全速
    /// </summary>
    private AudioClip[] _engineFastSound;
    private AudioClip[] engineFastSound
    {
        get
        {
            if (_engineFastSound == null)
            {
                _engineFastSound = GetAudioList("engineFastSound");
            }
            return _engineFastSound;
        }
    }

    /// <summary>
    /// 戦車之炮管旋转
    /// </summary>
    private AudioClip[] _headRotateSound;
    /// <summary>
    /// Read by PlayHeadRotate, which plays one random clip with Play on mMyHeadRotateAudio rather
    /// than as a one-shot, so StopHeadRotate can cut it off.
    /// </summary>
    private AudioClip[] headRotateSound
    {
        get
        {
            if (_headRotateSound == null)
            {
                _headRotateSound = GetAudioList("headRotateSound");
            }
            return _headRotateSound;
        }
    }

    /// <summary>
    /// 小口径の発砲音
    /// </summary>
    private AudioClip[] _attackLightSE;
    /// <summary>
    /// PlayMyFire chooses among the three attack lists by tank size. PlayMyFireSniper uses the
    /// sniper lists below the same way.
    /// </summary>
    private AudioClip[] attackLightSE
    {
        get
        {
            if (_attackLightSE == null)
            {
                _attackLightSE = GetAudioList("attackLightSE");
            }
            return _attackLightSE;
        }
    }

    /// <summary>
    /// 中口径の発砲音
    /// </summary>
    private AudioClip[] _attackMediumSE;
    private AudioClip[] attackMediumSE
    {
        get
        {
            if (_attackMediumSE == null)
            {
                _attackMediumSE = GetAudioList("attackMediumSE");
            }
            return _attackMediumSE;
        }
    }

    /// <summary>
    /// 大口径の発砲音
    /// </summary>
    private AudioClip[] _attackHeavySE;
    private AudioClip[] attackHeavySE
    {
        get
        {
            if (_attackHeavySE == null)
            {
                _attackHeavySE = GetAudioList("attackHeavySE");
            }
            return _attackHeavySE;
        }
    }

    /// <summary>
    /// 小口径發射_狙撃
    /// </summary>
    private AudioClip[] _attackLightSniperSE;
    private AudioClip[] attackLightSniperSE
    {
        get
        {
            if (_attackLightSniperSE == null)
            {
                _attackLightSniperSE = GetAudioList("attackLightSniperSE");
            }
            return _attackLightSniperSE;
        }
    }

    /// <summary>
    /// 大口径の発砲音_狙撃
    /// </summary>
    private AudioClip[] _attackHeavySniperSE;
    private AudioClip[] attackHeavySniperSE
    {
        get
        {
            if (_attackHeavySniperSE == null)
            {
                _attackHeavySniperSE = GetAudioList("attackHeavySniperSE");
            }
            return _attackHeavySniperSE;
        }
    }

    /// <summary>
    /// 中口径の発砲音_狙撃
    /// </summary>
    private AudioClip[] _attackMediumSniperSE;
    private AudioClip[] attackMediumSniperSE
    {
        get
        {
            if (_attackMediumSniperSE == null)
            {
                _attackMediumSniperSE = GetAudioList("attackMediumSniperSE");
            }
            return _attackMediumSniperSE;
        }
    }
    
    /// <summary>
    /// その他発砲音
    /// </summary>
    private AudioClip[] _attackOtherSE;
    /// <summary>
    /// PlayOtherFire indexes this list with (int)size - 1 after checking that bound, so element
    /// order follows the TankSize values.
    /// </summary>
    private AudioClip[] attackOtherSE
    {
        get
        {
            if (_attackOtherSE == null)
            {
                _attackOtherSE = GetAudioList("attackOtherSE");
            }
            return _attackOtherSE;
        }
    }

    /// <summary>
    /// 他のタンク発砲音.大砲
    /// </summary>
    private AudioClip[] _otherGunLoadedSound;
    /// <summary>
    /// PlayerOtherGunLoaded indexes this list with the same (int)size - 1 as attackOtherSE, one
    /// second after the shot. It must hold an element for every size that attackOtherSE holds.
    /// </summary>
    private AudioClip[] otherGunLoadedSound
    {
        get
        {
            if (_otherGunLoadedSound == null)
            {
                _otherGunLoadedSound = GetAudioList("otherGunLoadedSound");
            }
            return _otherGunLoadedSound;
        }
    }

    /// <summary>
    /// 小口径の命中音
    /// </summary>
    private AudioClip[] _hitLightSound;
    /// <summary>
    /// PlayHit (positional, for other tanks) and PlayHitByOther (own source) share the hit lists
    /// through GetHitSound.
    /// </summary>
    private AudioClip[] hitLightSound
    {
        get
        {
            if (_hitLightSound == null)
            {
                _hitLightSound = GetAudioList("hitLightSound");
            }
            return _hitLightSound;
        }
    }

    /// <summary>
    /// 中口径の命中音
    /// </summary>
    private AudioClip[] _hitMediumSound;
    private AudioClip[] hitMediumSound
    {
        get
        {
            if (_hitMediumSound == null)
            {
                _hitMediumSound = GetAudioList("hitMediumSound");
            }
            return _hitMediumSound;
        }
    }

    /// <summary>
    /// 大口径の命中音
    /// </summary>
    private AudioClip[] _hitHeavySound;
    private AudioClip[] hitHeavySound
    {
        get
        {
            if (_hitHeavySound == null)
            {
                _hitHeavySound = GetAudioList("hitHeavySound");
            }
            return _hitHeavySound;
        }
    }

    /// <summary>
    /// 自分が当たる音
    /// </summary>
    private AudioClip[] _getHitSpeech;
    /// <summary>
    /// Paired with getHitSpeech_cn further down. PlayHitByOther rolls getHitRandomFactor before
    /// reading either one.
    /// </summary>
    private AudioClip[] getHitSpeech
    {
        get
        {
            if (_getHitSpeech == null)
            {
                _getHitSpeech = GetAudioList("getHitSpeech");
            }
            return _getHitSpeech;
        }
    }

    /// <summary>
    /// 他の戦車を當たる音
    /// </summary>
    private AudioClip[] _hitEnemySpeech;
    private AudioClip[] hitEnemySpeech
    {
        get
        {
            if (_hitEnemySpeech == null)
            {
                _hitEnemySpeech = GetAudioList("hitEnemySpeech");
            }
            return _hitEnemySpeech;
        }
    }

    private AudioClip[] _hitEnemySpeech_cn;
    private AudioClip[] hitEnemySpeech_cn
    {
        get
        {
            if (_hitEnemySpeech_cn == null)
            {
                _hitEnemySpeech_cn = GetAudioList("hitEnemySpeech_cn");
            }
            return _hitEnemySpeech_cn;
        }
    }

    /// <summary>
    /// クリティカルヒット
    /// </summary>
    private AudioClip[] _criticalHitEnemySpeech;
    private AudioClip[] criticalHitEnemySpeech
    {
        get
        {
            if (_criticalHitEnemySpeech == null)
            {
                _criticalHitEnemySpeech = GetAudioList("criticalHitEnemySpeech");
            }
            return _criticalHitEnemySpeech;
        }
    }

    private AudioClip[] _criticalHitEnemySpeech_cn;
    private AudioClip[] criticalHitEnemySpeech_cn
    {
        get
        {
            if (_criticalHitEnemySpeech_cn == null)
            {
                _criticalHitEnemySpeech_cn = GetAudioList("criticalHitEnemySpeech_cn");
            }
            return _criticalHitEnemySpeech_cn;
        }
    }

    /// <summary>
    /// 回避音
    /// </summary>
    private AudioClip[] _dodgeSound;
    /// <summary>
    /// PlayDodgeSound plays this effect without a chance roll. The dodgeSpeed lists below hold the
    /// matching voice lines for PlayDodgeSpeech.
    /// </summary>
    private AudioClip[] dodgeSound
    {
        get
        {
            if (_dodgeSound == null)
            {
                _dodgeSound = GetAudioList("dodgeSound");
            }
            return _dodgeSound;
        }
    }

    /// <summary>
    /// まじか
    /// </summary>
    private AudioClip[] _dodgeSpeed;
    private AudioClip[] dodgeSpeed
    {
        get
        {
            if (_dodgeSpeed == null)
            {
                _dodgeSpeed = GetAudioList("dodgeSpeed");
            }
            return _dodgeSpeed;
        }
    }

    private AudioClip[] _dodgeSpeed_cn;
    private AudioClip[] dodgeSpeed_cn
    {
        get
        {
            if (_dodgeSpeed_cn == null)
            {
                _dodgeSpeed_cn = GetAudioList("dodgeSpeed_cn");
            }
            return _dodgeSpeed_cn;
        }
    }

    /// <summary>
    /// 戦車死亡音
    /// </summary>
    private AudioClip[] _tankDeadSound;
    /// <summary>
    /// PlayDeadSound plays this through PlayOneShot on the listener's own effect source.
    /// </summary>
    private AudioClip[] tankDeadSound
    {
        get
        {
            if (_tankDeadSound == null)
            {
                _tankDeadSound = GetAudioList("tankDeadSound");
            }
            return _tankDeadSound;
        }
    }

    /// <summary>
    /// やられた
    /// </summary>
    private AudioClip[] _myTankDeadSE;
    private AudioClip[] myTankDeadSE
    {
        get
        {
            if (_myTankDeadSE == null)
            {
                _myTankDeadSE = GetAudioList("myTankDeadSE");
            }
            return _myTankDeadSE;
        }
    }

    private AudioClip[] _myTankDeadSpeech_cn;
    private AudioClip[] myTankDeadSpeech_cn
    {
        get
        {
            if (_myTankDeadSpeech_cn == null)
            {
                _myTankDeadSpeech_cn = GetAudioList("myTankDeadSpeech_cn");
            }
            return _myTankDeadSpeech_cn;
        }
    }

    /// <summary>
    /// やっつけさん
    /// </summary>
    private AudioClip[] _otherTankDeadSE;
    private AudioClip[] otherTankDeadSE
    {
        get
        {
            if (_otherTankDeadSE == null)
            {
                _otherTankDeadSE = GetAudioList("otherTankDeadSE");
            }
            return _otherTankDeadSE;
        }
    }

    private AudioClip[] _otherTankDeadSpeech_cn;
    private AudioClip[] otherTankDeadSpeech_cn
    {
        get
        {
            if (_otherTankDeadSpeech_cn == null)
            {
                _otherTankDeadSpeech_cn = GetAudioList("otherTankDeadSpeech_cn");
            }
            return _otherTankDeadSpeech_cn;
        }
    }

    /// <summary>
    /// 木製障害破壊音
    /// </summary>
    private AudioClip[] _woodDestroySound;
    /// <summary>
    /// PlayObjDestroy chooses among the destroy and trigger lists for trees, wood and metal from
    /// the ObjDestroyType and the isTrigger flag.
    /// </summary>
    private AudioClip[] woodDestroySound
    {
        get
        {
            if (_woodDestroySound == null)
            {
                _woodDestroySound = GetAudioList("woodDestroySound");
            }
            return _woodDestroySound;
        }
    }

    /// <summary>
    /// 木障害破壊音
    /// </summary>
    private AudioClip[] _treeDestroySound;
    private AudioClip[] treeDestroySound
    {
        get
        {
            if (_treeDestroySound == null)
            {
                _treeDestroySound = GetAudioList("treeDestroySound");
            }
            return _treeDestroySound;
        }
    }

    /// <summary>
    /// 金属障害破壊音
    /// </summary>
    private AudioClip[] _metalSound;
    private AudioClip[] metalSound
    {
        get
        {
            if (_metalSound == null)
            {
                _metalSound = GetAudioList("metalSound");
            }
            return _metalSound;
        }
    }

    /// <summary>
    /// 木障害接触音
    /// </summary>
    private AudioClip[] _treeTriggerSound;
    private AudioClip[] treeTriggerSound
    {
        get
        {
            if (_treeTriggerSound == null)
            {
                _treeTriggerSound = GetAudioList("treeTriggerSound");
            }
            return _treeTriggerSound;
        }
    }

    /// <summary>
    /// 木製障害接触音
    /// </summary>
    private AudioClip[] _woodTriggerSound;
    private AudioClip[] woodTriggerSound
    {
        get
        {
            if (_woodTriggerSound == null)
            {
                _woodTriggerSound = GetAudioList("woodTriggerSound");
            }
            return _woodTriggerSound;
        }
    }

    /// <summary>
    /// 金属障害接触音
    /// </summary>
    private AudioClip[] _metalTriggerSound;
    private AudioClip[] metalTriggerSound
    {
        get
        {
            if (_metalTriggerSound == null)
            {
                _metalTriggerSound = GetAudioList("metalTriggerSound");
            }
            return _metalTriggerSound;
        }
    }

    /// <summary>
    /// 狙撃ロック
    /// </summary>
    private AudioClip[] _lockedTarget;
    /// <summary>
    /// Voice list for PlayLockedTarget, which also rate-limits lock lines to one chosen line per
    /// mLockTargetTime seconds.
    /// </summary>
    private AudioClip[] lockedTarget
    {
        get
        {
            if (_lockedTarget == null)
            {
                _lockedTarget = GetAudioList("lockedTarget");
            }
            return _lockedTarget;
        }
    }

    private AudioClip[] _lockedTargetSpeech_cn;
    private AudioClip[] lockedTargetSpeech_cn
    {
        get
        {
            if (_lockedTargetSpeech_cn == null)
            {
                _lockedTargetSpeech_cn = GetAudioList("lockedTargetSpeech_cn");
            }
            return _lockedTargetSpeech_cn;
        }
    }

    /// <summary>
    /// 小口径直射が外れる
    /// </summary>
    private AudioClip[] _missTarget;
    /// <summary>
    /// PlayMissTarget tests this list's Length before picking from either language list. It must be
    /// non-empty for the _cn lines to play as well.
    /// </summary>
    private AudioClip[] missTarget
    {
        get
        {
            if (_missTarget == null)
            {
                _missTarget = GetAudioList("missTarget");
            }
            return _missTarget;
        }
    }

    private AudioClip[] _missTargetSpeech_cn;
    private AudioClip[] missTargetSpeech_cn
    {
        get
        {
            if (_missTargetSpeech_cn == null)
            {
                _missTargetSpeech_cn = GetAudioList("missTargetSpeech_cn");
            }
            return _missTargetSpeech_cn;
        }
    }

    private AudioClip[] _getHitSpeech_cn;
    private AudioClip[] getHitSpeech_cn
    {
        get
        {
            if (_getHitSpeech_cn == null)
            {
                _getHitSpeech_cn = GetAudioList("getHitSpeech_cn");
            }
            return _getHitSpeech_cn;
        }
    }

    /// <summary>
    /// 砲弾の次（装填）
    /// </summary>
    private AudioClip[] _gunReloadedSpeech;
    private AudioClip[] gunReloadedSpeech
    {
        get
        {
            if (_gunReloadedSpeech == null)
            {
                _gunReloadedSpeech = GetAudioList("gunReloadedSpeech");
            }
            return _gunReloadedSpeech;
        }
    }

    private AudioClip[] _gunReloadedSpeech_cn;
    private AudioClip[] gunReloadedSpeech_cn
    {
        get
        {
            if (_gunReloadedSpeech_cn == null)
            {
                _gunReloadedSpeech_cn = GetAudioList("gunReloadedSpeech_cn");
            }
            return _gunReloadedSpeech_cn;
        }
    }

    /// <summary>
    /// 砲弾がない（装填している）
    /// </summary>
    private AudioClip[] _gunReloadingSpeech;
    private AudioClip[] gunReloadingSpeech
    {
        get
        {
            if (_gunReloadingSpeech == null)
            {
                _gunReloadingSpeech = GetAudioList("gunReloadingSpeech");
            }
            return _gunReloadingSpeech;
        }
    }

    private AudioClip[] _gunReloadingSpeech_cn;
    private AudioClip[] gunReloadingSpeech_cn
    {
        get
        {
            if (_gunReloadingSpeech_cn == null)
            {
                _gunReloadingSpeech_cn = GetAudioList("gunReloadingSpeech_cn");
            }
            return _gunReloadingSpeech_cn;
        }
    }

    /// <summary>
    /// 大砲充満
    /// </summary>
    private AudioClip[] _gunReloadedSoundSE;
    /// <summary>
    /// Effect list that PlayGunReloaded plays on every call, separate from the chance-based reload
    /// voice lines above.
    /// </summary>
    private AudioClip[] gunReloadedSoundSE
    {
        get
        {
            if (_gunReloadedSoundSE == null)
            {
                _gunReloadedSoundSE = GetAudioList("gunReloadedSoundSE");
            }
            return _gunReloadedSoundSE;
        }
    }

    /// <summary>
    /// ウォーミングアップ終了
    /// </summary>
    private AudioClip[] _timerClockSE;
    private AudioClip[] timerClockSE
    {
        get
        {
            if (_timerClockSE == null)
            {
                _timerClockSE = GetAudioList("timerClockSE");
            }
            return _timerClockSE;
        }
    }

    /// <summary>
    /// 狙撃扩大镜头
    /// </summary>
    private AudioClip[] _sniperZoomingIn_cn;
    /// <summary>
    /// Only the _cn side of the zoom voice is a list. The other language uses the single serialized
    /// clip sniperZoomingIn in PlaySniperIn.
    /// </summary>
    private AudioClip[] sniperZoomingIn_cn
    {
        get
        {
            if (_sniperZoomingIn_cn == null)
            {
                _sniperZoomingIn_cn = GetAudioList("sniperZoomingIn_cn");
            }
            return _sniperZoomingIn_cn;
        }
    }

    /// <summary>
    /// 戦車アイテムを拾う
    /// </summary>
    private AudioClip[] _getGoingSpeech;
    private AudioClip[] getGoingSpeech
    {
        get
        {
            if (_getGoingSpeech == null)
            {
                _getGoingSpeech = GetAudioList("getGoingSpeech");
            }
            return _getGoingSpeech;
        }
    }

    private AudioClip[] _getGoingSpeech_cn;
    private AudioClip[] getGoingSpeech_cn
    {
        get
        {
            if (_getGoingSpeech_cn == null)
            {
                _getGoingSpeech_cn = GetAudioList("getGoingSpeech_cn");
            }
            return _getGoingSpeech_cn;
        }
    }

    /// <summary>
    /// 衝突音 一般
    /// </summary>
    private AudioClip[] _collisionSound;
    /// <summary>
    /// Collision clips play on an AudioSource the caller passes in, not on the manager's own
    /// sources.
    /// </summary>
    private AudioClip[] collisionSound
    {
        get
        {
            if (_collisionSound == null)
            {
                _collisionSound = GetAudioList("collisionSound");
            }
            return _collisionSound;
        }
    }
    /// <summary>
    /// 战车碰撞音
    /// </summary>
    private AudioClip[] _collisionTankSound;
    private AudioClip[] collisionTankSound
    {
        get
        {
            if (_collisionTankSound == null)
            {
                _collisionTankSound = GetAudioList("collisionTankSound");
            }
            return _collisionTankSound;
        }
    }

    /// <summary>
    /// 燃えて（我が）
    /// </summary>
    private AudioClip[] _onFireSpeech;
    private AudioClip[] onFireSpeech
    {
        get
        {
            if (_onFireSpeech == null)
            {
                _onFireSpeech = GetAudioList("onFireSpeech");
            }
            return _onFireSpeech;
        }
    }

    private AudioClip[] _onFireSpeech_cn;
    private AudioClip[] onFireSpeech_cn
    {
        get
        {
            if (_onFireSpeech_cn == null)
            {
                _onFireSpeech_cn = GetAudioList("onFireSpeech_cn");
            }
            return _onFireSpeech_cn;
        }
    }

    /// <summary>
    /// 燃えなく（私の）
    /// </summary>
    private AudioClip[] _outFireSpeech;
    private AudioClip[] outFireSpeech
    {
        get
        {
            if (_outFireSpeech == null)
            {
                _outFireSpeech = GetAudioList("outFireSpeech");
            }
            return _outFireSpeech;
        }
    }

    private AudioClip[] _outFireSpeech_cn;
    private AudioClip[] outFireSpeech_cn
    {
        get
        {
            if (_outFireSpeech_cn == null)
            {
                _outFireSpeech_cn = GetAudioList("outFireSpeech_cn");
            }
            return _outFireSpeech_cn;
        }
    }

    /// <summary>
    /// 履帯が壊れた（自分の）
    /// </summary>
    private AudioClip[] _trackDestroyedSpeech;
    private AudioClip[] trackDestroyedSpeech
    {
        get
        {
            if (_trackDestroyedSpeech == null)
            {
                _trackDestroyedSpeech = GetAudioList("trackDestroyedSpeech");
            }
            return _trackDestroyedSpeech;
        }
    }

    private AudioClip[] _trackDestroyedSpeech_cn;
    private AudioClip[] trackDestroyedSpeech_cn
    {
        get
        {
            if (_trackDestroyedSpeech_cn == null)
            {
                _trackDestroyedSpeech_cn = GetAudioList("trackDestroyedSpeech_cn");
            }
            return _trackDestroyedSpeech_cn;
        }
    }

    /// <summary>
    /// 履帯を直した（私の）
    /// </summary>
    private AudioClip[] _fixedTrackSpeech;
    private AudioClip[] fixedTrackSpeech
    {
        get
        {
            if (_fixedTrackSpeech == null)
            {
                _fixedTrackSpeech = GetAudioList("fixedTrackSpeech");
            }
            return _fixedTrackSpeech;
        }
    }

    private AudioClip[] _fixedTrackSpeech_cn;
    private AudioClip[] fixedTrackSpeech_cn
    {
        get
        {
            if (_fixedTrackSpeech_cn == null)
            {
                _fixedTrackSpeech_cn = GetAudioList("fixedTrackSpeech_cn");
            }
            return _fixedTrackSpeech_cn;
        }
    }

    /// <summary>
    /// 砲弾がない
    /// </summary>
    private AudioClip[] _noAmmoSpeech;
    private AudioClip[] noAmmoSpeech
    {
        get
        {
            if (_noAmmoSpeech == null)
            {
                _noAmmoSpeech = GetAudioList("noAmmoSpeech");
            }
            return _noAmmoSpeech;
        }
    }

    private AudioClip[] _noAmmoSpeech_cn;
    private AudioClip[] noAmmoSpeech_cn
    {
        get
        {
            if (_noAmmoSpeech_cn == null)
            {
                _noAmmoSpeech_cn = GetAudioList("noAmmoSpeech_cn");
            }
            return _noAmmoSpeech_cn;
        }
    }

    /// <summary>
    /// プレハブからオーディオリストを読み込む
    /// </summary>
    private AudioClip[] GetAudioList(string strName)
    {
        // Path is Resources/Prefabs/audio/<strName>. The prefab only carries a SoundConfig
        // component, whose audioList supplies the clips.
        GameObject prefab = Resources.Load<GameObject>("Prefabs/audio/" + strName);
        if (prefab == null)
        {
            // A missing prefab yields null. The lazy property does not cache null, so the load is
            // retried on its next read.
            return null;
        }
        // A prefab without a SoundConfig component would leave config null here, so every prefab
        // in that folder needs one.
        SoundConfig config = prefab.GetComponent<SoundConfig>();
        return config.audioList;
    }

    #endregion

    #region singleton
    /// <summary>
    /// SoundManagerを発見し、又は生成する。
    /// </summary>
    public static void Init()
    {
        // The manager is looked up first as a root object named _Sound_, then created from
        // Resources/Prefabs/Sound, and finally as a new object holding only the manager.
        if (mIns == null)
        {
            // The leading slash limits Find to root objects, so a _Sound_ object nested under
            // another parent is not found and a new one is made.
            GameObject obj = GameObject.Find("/_Sound_");
            if (obj == null)
            {
                UnityEngine.Object prefab = Resources.Load("Prefabs/Sound");
                if (prefab != null)
                {
                    obj = Instantiate(prefab) as GameObject;
                    // Renamed from the "(Clone)" name that Instantiate gives, so a later
                    // Find("/_Sound_") reaches this instance.
                    obj.name = "_Sound_";
                }

                if (prefab == null)
                {
                    // Built without a prefab, the manager's serialized fields keep their defaults.
                    // OtherAudioPfb, DestroyAudioPfb and the serialized clips stay unassigned.
                    obj = new GameObject("_Sound_", typeof(SoundManager));
                }
            }
            // Awake has already run while the object was created, so the own sources exist. mIns
            // is set before the notice fires, so PostSoundMgrInit listeners can read Instance
            // without re-entering Init.
            mIns = obj.GetComponent<SoundManager>();
            Notice.PostSoundMgrInit.Fire();
        }
    }

    /// <summary>
    /// サウンドマネージャーオブジェクトへのアクセスを提供する。
    /// </summary>
    public static SoundManager Instance
    {
        get
        {
            // The manager is created on first access, so callers need no explicit Init. After
            // OnDestroy, Dispose or OnApplicationQuit clear mIns, the next access looks it up or
            // creates it again.
            if (mIns == null)
                Init();

            return mIns;
        }
    }
    #endregion

    #region パブリック处理
    /// <summary>
    /// SE音量
    /// </summary>
    public float soundVolume
    {
        // Effect volume with defaultVolume already multiplied in by SetSoundVolume.
        get { return mSoundVolume; }
    }

    public bool isPlaying
    {
        // True during a bundle load as well as while music sounds, so a track change in progress
        // counts as playing.
        get { return (isLoading || mMusicAudio.isPlaying); }
    }

    public bool isMuteSound
    {
        get { return mIsMuteSound; }
    }

    public bool isMuteSE
    {
        get { return mIsMuteSE; }
    }
    /// <summary>
    /// Mutes all three channels for a temporary pause and later restores only the ones it muted
    /// itself. The isPause flags record which channels were audible at mute time. If effects were
    /// already muted, MutesAll(true) leaves isPauseSE false, and MutesAll(false) keeps effects
    /// muted.
    /// </summary>
    public void MutesAll(bool on)
    {
        if (on)
        {
            if (!isMuteSound)
            {
                isPauseSound = true;
                MuteSound(on);
            }
            if (!isMuteSE)
            {
                isPauseSE = true;
                MuteSE(on);
            }
            if (!mIsMuteSpeech)
            {
                isPauseSpeech = true;
                MuteSpeech(on);
            }
        }
        else
        {
            // MutesAll(false) without a preceding MutesAll(true) changes nothing, since every
            // isPause flag is still false.
            if (isPauseSound)
            {
                isPauseSound = false;
                MuteSound(on);
            }
            if (isPauseSE)
            {
                isPauseSE = false;
                MuteSE(on);
            }
            if (isPauseSpeech)
            {
                isPauseSpeech = false;
                MuteSpeech(on);
            }
        }
    }
    /// <summary>
    /// BGM
    /// </summary>
    public void MuteSound(bool on)
    {
        // The flag is stored first so that PlayMusic, which checks mIsMuteSound, sees the new
        // state.
        mIsMuteSound = on;
        if (mIsMuteSound)
        {
            if (!mMusicAudio.isPlaying)
                return;

            // The clip stays on the source and currentMusic keeps its name, ready for unmuting.
            mMusicAudio.Stop();
        }
        else
        {
            if (mMusicAudio.isPlaying)
                return;

            // Unmuting replays currentMusic by name, which loads its asset bundle again through
            // PlayMusicExec. With no currentMusic, nothing starts.
            PlayMusic(currentMusic);
        }
    }
    public void MuteSE(bool on)
    {
        // Only a flag: effects already playing continue, and the Play methods check it before
        // starting new ones.
        mIsMuteSE = on;
    }
    public void MuteSpeech(bool on)
    {
        // PlaySpeechOneShot reads this flag. A voice line already playing is not cut off.
        mIsMuteSpeech = on;
    }
    #endregion

    #region lifecycle
    public void OnApplicationQuit()
    {
        // Drops the static reference when the application quits.
        mIns = null;
    }

    public void Dispose()
    {
        // Releases the music clip and the static reference but leaves the GameObject and its
        // sources in place.
        mMusicAudio.clip = null;
        mIns = null;
    }
    void OnDestroy()
    {
        // Removes the handler added in Start, so the settings notice stops calling into this
        // manager.
        Notice.OnSettingChanged.Release(SetVolume);

        // Ends pending bundle loads, music loads, volume ramps and delayed reload sounds.
        base.StopAllCoroutines();

        if (assetBundles != null)
        {
            foreach (AssetBundle assetBundle in assetBundles.Values)
            {
                if (assetBundle != null)
                {
                    // Unload(true) also destroys assets loaded from the bundle, including a music
                    // clip that may still sit on mMusicAudio. ClearCache uses Unload(false)
                    // instead.
                    assetBundle.Unload(true);
                }
            }
            assetBundles.Clear();
        }
        mIns = null;
    }

    void Awake()
    {
        // マイオーディオをインスタンス化
        GameObject myAudio = new GameObject();
        // All own sources sit on this one child object, which Update keeps beside the camera so
        // effects and voices are heard at the listener.
        myAudio.transform.parent = transform;
        myAudio.transform.name = "MyAudio";
        mMySoundObj = myAudio;

        mMusicAudio = mMySoundObj.AddComponent<AudioSource>();
        // Music loops and is not passed to SetMySoundAudio, so it keeps the AudioSource default
        // distance settings.
        mMusicAudio.loop = true;

        mAmbientMusicAudio = mMySoundObj.AddComponent<AudioSource>();
        mAmbientMusicAudio.loop = true;
        // Ambient music loops on its own source, so it can run under the BGM with the same volume.
        SetMySoundAudio(mAmbientMusicAudio);

        mMyMoveAudio = mMySoundObj.AddComponent<AudioSource>();
        SetMySoundAudio(mMyMoveAudio);

        mMyHeadRotateAudio = mMySoundObj.AddComponent<AudioSource>();
        SetMySoundAudio(mMyHeadRotateAudio);

        mAirPlaneAudio = mMySoundObj.AddComponent<AudioSource>();
        SetMySoundAudio(mAirPlaneAudio);

        // サウンド効果オーディオをインスタンス化
        mMySoundAudio = mMySoundObj.AddComponent<AudioSource>();
        SetMySoundAudio(mMySoundAudio);

        //スピーチ
        mMySpeechAudio = mMySoundObj.AddComponent<AudioSource>();
        SetMySoundAudio(mMySpeechAudio);

        // The pool arrays start with empty slots. PlayOtherOneShot, PlayOtherTankOneShot and
        // PlayDestroyOneShot fill them from prefabs on demand.
        mOtherSoundAudio = new AudioSource[SoundObjNum];
        mOtherTankSoundAudio = new AudioSource[SoundObjNum];
        mDestroySoundAudio = new AudioSource[SoundObjNum];
    }

    /// <summary>
    /// Shared setup for the sources on MyAudio: no auto-play, and a linear fall from full volume at
    /// 20 units to silence at 40. How much distance matters depends on each source's spatial blend,
    /// which is left unchanged here.
    /// </summary>
    void SetMySoundAudio(AudioSource source)
    {
        if (source != null)
        {
            source.playOnAwake = false;
            source.rolloffMode = AudioRolloffMode.Linear;
            source.minDistance = 20.0f;
            source.maxDistance = 40.0f;
        }
    }

    void Start()
    {
        //maincameraを見つける
        mCamera = GameObject.FindGameObjectWithTag(GameUtil.TAG_MAIN_CAMERA);
        // 播放器から声の位置を計算

        if (mCamera != null)
        {
            // Placed at the camera once here. Update then keeps it 2 units below the camera every
            // frame.
            mMySoundObj.transform.position = mCamera.transform.position;
        }

        //load locala setting
        float musicVol = 1.0f;
        float soundVol = 1.0f;
        float speechVol = 1.0f;

        // Stored volumes are factors where 1 is full. A missing key falls back to 1.
        musicVol = PlayerPrefs.GetFloat("Tank_Music_Volume", musicVol);
        soundVol = PlayerPrefs.GetFloat("Tank_Sound_Volume", soundVol);
        speechVol = PlayerPrefs.GetFloat("Tank_Speech_Volume", speechVol);

        // Volume is applied before the mute call, so an unmute in MuteSound starts music at the
        // new level. A stored value of 0.01 or less mutes the channel rather than playing it
        // almost silently. For example, 0.005 mutes, while 0.02 plays at 0.02 times defaultVolume.
        SetMusicVolume(musicVol);
        MuteSound(musicVol <= 0.01f ? true : false);

        SetSoundVolume(soundVol);
        MuteSE(soundVol <= 0.01f ? true : false);

        SetSpeechVolume(speechVol);
        MuteSpeech(speechVol <= 0.01f ? true : false);

        // SetVolume re-applies the settings on each OnSettingChanged notice until OnDestroy
        // releases it.
        Notice.OnSettingChanged.Listen(SetVolume);

        // Fired last, after volumes and mutes are set, so listeners see the final state.
        Notice.PostSoundMgrStart.Fire();
    }

    /// <summary>
    /// Same steps as the end of Start, but the values come from SettingUtil instead of PlayerPrefs.
    /// The same 0.01 threshold decides each mute.
    /// </summary>
    void SetVolume()
    {
        float musicVol = 1.0f;
        float soundVol = 1.0f;
        float speechVol = 1.0f;

        musicVol = SettingUtil.MusicVolume;
        soundVol = SettingUtil.SoundVolume;
        speechVol = SettingUtil.SpeechVolume;

        SetMusicVolume(musicVol);
        MuteSound(musicVol <= 0.01f ? true : false);

        SetSoundVolume(soundVol);
        MuteSE(soundVol <= 0.01f ? true : false);

        SetSpeechVolume(speechVol);
        MuteSpeech(speechVol <= 0.01f ? true : false);
    }

    void Update()
    {
        if (mCamera != null)
        {
            // Follows the camera every frame, so the own sources stay with the listener as it
            // moves.
            mMySoundObj.transform.position = mCamera.transform.position - Vector3.up * 2f;
        }

        float deltaTime = Time.deltaTime;

        //移動音のフェードアウト
        if (mIsMoveFadeOut)
        {
            // Fades mMyMoveAudio from moveVolume to 0 over moveFadeOutTime with SmoothStep easing.
            // With moveVolume 0.6 and moveFadeOutTime 1, the ratio at 0.5 s is 0.5, SmoothStep
            // gives the midpoint, and the volume is 0.3. Once 1 s has passed, the source is
            // stopped and its clip cleared.
            moveFadeOutTimer += deltaTime;
            if (moveFadeOutTimer < moveFadeOutTime)
            {
                float newVolume = Mathf.SmoothStep(moveVolume, 0f, moveFadeOutTimer / moveFadeOutTime);
                mMyMoveAudio.volume = newVolume;
            }
            else
            {
                mIsMoveFadeOut = false;
                mMyMoveAudio.volume = 0f;
                mMyMoveAudio.Stop();
                mMyMoveAudio.clip = null;
            }
        }

        //飛行機音
        if (mIsAirPlaneIn)
        {
            // The flyover holds for 3.5 s after PlayAirPlane, then StopAirPlane begins its fade.
            mAirPlaneInTimer += deltaTime;
            if (mAirPlaneInTimer > 3.5f)
            {
                mIsAirPlaneIn = false;
                StopAirPlane();
            }
        }

        if (mIsAirPlaneFadeOut)
        {
            // Same easing as the move fade, starting from the volume captured in StopAirPlane and
            // lasting mAirPlaneOutTime (0.4 s).
            mAirPlaneOutTimer += deltaTime;
            if (mAirPlaneOutTimer < mAirPlaneOutTime)
            {
                float newVolume = Mathf.SmoothStep(mAirPlaneVolume, 0f, mAirPlaneOutTimer / mAirPlaneOutTime);
                mAirPlaneAudio.volume = newVolume;
            }
            else
            {
                mIsAirPlaneFadeOut = false;
                mAirPlaneAudio.volume = 0f;
                mAirPlaneAudio.Stop();
                mAirPlaneAudio.clip = null;
            }
        }

        // BGM fade of StopMusic(float)/PauseMusic(float): down to 0 over fadeOutTime, then stopped or paused.
        if (fadeout != Fadeout.none)
        {
            // With fadeOutTime 2 and a start volume of 0.8, the volume is 0.4 at 1 s. The stop or
            // pause runs on the first frame the timer reaches fadeOutTime.
            timer += deltaTime;
            if (timer < fadeOutTime)
            {
                mMusicAudio.volume = Mathf.SmoothStep(volume, 0f, timer / fadeOutTime);
            }
            else
            {
                mMusicAudio.volume = 0f;
                // The source volume is left at 0. PlayMusicExec sets musicVolume again when the
                // next track starts.
                if (fadeout == Fadeout.stop) StopMusic(); else PauseMusic();
                fadeout = Fadeout.none;
            }
        }

        //ターゲットロック音声の間隔
        if (mIsLockTargetPlay)
        {
            // Counts up after a lock line is chosen. Once more than mLockTargetTime (3 s) has
            // passed, PlayLockedTarget may roll again.
            mLockTargetTimer += deltaTime;
            if (mLockTargetTimer > mLockTargetTime)
            {
                mIsLockTargetPlay = false;
            }
        }
    }
    #endregion


    #region play
    /// <summary>
    /// Non-positional effect on the listener's own source. PlayOneShot lets several effects overlap
    /// on that single source, and the volume set just before scales each one.
    /// </summary>
    public void PlayOneShot(AudioClip clip,bool checkPlay = false)
    {
        if (mIsMuteSE || clip == null)
        {
            return;
        }

        // Serialized switch that silences the own effect and voice sources whatever the settings
        // say.
        if (muteMyAudio)
            return;

        if (mMySoundAudio == null)
            return;
    
        // Set on each call, so a changed mSoundVolume applies to the next effect.
        mMySoundAudio.volume = mSoundVolume;
        mMySoundAudio.PlayOneShot(clip);
    }
    /// <summary>
    /// Voice lines use Play with the clip assigned rather than PlayOneShot. isPlaying then stays
    /// true for the whole line, which the check below relies on.
    /// </summary>
    public void PlaySpeechOneShot(AudioClip clip)
    {
        if (mIsMuteSpeech)
        {
            return;
        }
        if (muteMyAudio)
            return;

        // A new line is dropped while the speech source is still playing one, so voice lines never
        // overlap.
        if (mMySpeechAudio.isPlaying)
        {
            return;
        }

        if (mMySpeechAudio == null || clip == null)
            return;
        // speechVolume is read at play time, so SetSpeechVolume affects the next line, not one
        // already playing.
        mMySpeechAudio.volume = speechVolume;
        mMySpeechAudio.clip = clip;
        mMySpeechAudio.Play();
    }
    /// <summary>
    /// Positional effect for world events, heard only within 50 units of the player's tank, and not
    /// at all while there is no player tank. Slots are searched in order: the first empty slot is
    /// filled from OtherAudioPfb and used, otherwise the first idle source is reused. For example,
    /// if slots 0 and 1 exist and are playing and slot 2 is empty, a new OtherAudio2 is created and
    /// plays.
    /// </summary>
    public void PlayOtherOneShot(AudioClip clip, Vector3 pos)
    {
        if (mIsMuteSE || clip == null)
            return;

        if (PlayerTankController.Instance == null)
            return;

        if (Vector3.Distance(PlayerTankController.Instance.CacheTransform.position, pos) > 50f)
            return;

        AudioSource source = null;
        for (int i = 0; i < SoundObjNum; ++i)
        {
            AudioSource a = mOtherSoundAudio[i];
            if (a == null)
            {
                GameObject other = Instantiate(OtherAudioPfb) as GameObject;
                other.transform.parent = this.transform;
                other.name = "OtherAudio" + i;
                // The prefab must carry an AudioSource. Its 3D settings decide how the sound falls
                // off around pos.
                a = other.GetComponent<AudioSource>();
                mOtherSoundAudio[i] = a;
                source = a;
                break;
            }
            else
            {
                if (!a.isPlaying)
                {
                    source = a;
                    break;
                }
            }
        }
        // All five sources are busy, so the sound is dropped.
        if (source == null)
            return;

        source.volume = mSoundVolume;
        // The source's object moves to pos, so the clip is heard from the place of the event.
        source.gameObject.transform.position = pos;
        source.clip = clip;
        source.Play();
    }
    /// <summary>
    /// Same pool scheme as PlayOtherOneShot, with its own five TankAudio sources and a wider
    /// 100-unit range. Tank shots and hits therefore never take slots from object sounds.
    /// </summary>
    public void PlayOtherTankOneShot(AudioClip clip, Vector3 pos)
    {
        if (mIsMuteSE || clip == null)
            return;

        if (PlayerTankController.Instance == null)
            return;

        if (Vector3.Distance(PlayerTankController.Instance.CacheTransform.position, pos) > 100f)
            return;

        AudioSource source = null;
        for (int i = 0; i < SoundObjNum; ++i)
        {
            AudioSource a = mOtherTankSoundAudio[i];
            if (a == null)
            {
                GameObject other = Instantiate(OtherAudioPfb) as GameObject;
                other.transform.parent = this.transform;
                other.name = "TankAudio" + i;
                a = other.GetComponent<AudioSource>();
                mOtherTankSoundAudio[i] = a;
                source = a;
                break;
            }
            else
            {
                if (!a.isPlaying)
                {
                    source = a;
                    break;
                }
            }
        }
        if (source == null)
            return;

        source.volume = mSoundVolume;
        source.gameObject.transform.position = pos;
        source.clip = clip;
        source.Play();
    }
    /// <summary>
    /// Third pool, built from DestroyAudioPfb with a 50-unit range. It serves tree sounds and the
    /// delayed reload sound of other tanks.
    /// </summary>
    void PlayDestroyOneShot(AudioClip clip, Vector3 pos)
    {
        if (mIsMuteSE || clip == null)
            return;

        if (PlayerTankController.Instance == null)
            return;

        if (Vector3.Distance(PlayerTankController.Instance.CacheTransform.position, pos) > 50f)
            return;

        AudioSource source = null;
        for (int i = 0; i < SoundObjNum; ++i)
        {
            AudioSource a = mDestroySoundAudio[i];
            if (a == null)
            {
                GameObject other = Instantiate(DestroyAudioPfb) as GameObject;
                other.name = "DestroySound" + i;
                other.transform.parent = this.transform;
                a = other.GetComponent<AudioSource>();
                mDestroySoundAudio[i] = a;
                source = a;
                break;
            }
            else
            {
                if (!a.isPlaying)
                {
                    source = a;
                    break;
                }
            }
        }
        if (source == null)
            return;

        source.volume = mSoundVolume;
        source.gameObject.transform.position = pos;
        source.clip = clip;
        source.Play();
    }

    /// <summary>
    /// Draws rate once. With the default 0.8, any draw below 0.8 plays a start line from the list
    /// for the chosen language.
    /// </summary>
    public void PlayBattleStart()
    {
        float rate = Random.value;
        if (rate < gameStartRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                // Random.Range with int bounds excludes the upper bound, so idx runs from 0 to
                // Length - 1. An empty list gives 0 and throws on the index, so each list needs at
                // least one clip.
                int idx = UnityEngine.Random.Range(0, gameStartSpeed_cn.Length);
                PlaySpeechOneShot(gameStartSpeed_cn[idx]);
            }
            else
            {
                int idx = UnityEngine.Random.Range(0, gameStartSE.Length);
                PlaySpeechOneShot(gameStartSE[idx]);
            }
        }
    }

    /// <summary>
    /// Turret rotation sound, played with chance headRotateSoundRandomFactor per call. The call
    /// continues when rate is at most the factor, so with a factor of 0.3 about three calls in ten
    /// go on.
    /// </summary>
    public void PlayHeadRotate()
    {
        if (mIsMuteSE || headRotateSound == null)
            return;

        if (muteMyAudio)
            return;

        float rate = Random.value;
        if (rate > headRotateSoundRandomFactor)
        {
            return;
        }

        // A rotation clip still playing is left to finish rather than restarted, so repeated calls
        // do not cut it off.
        if (mMyHeadRotateAudio.isPlaying)
            return;

        //播放炮管转动声音
        int idx = Random.Range(0, headRotateSound.Length);
        mMyHeadRotateAudio.clip = headRotateSound[idx];
        // Full effect volume in sniper view and 40% otherwise. An mSoundVolume of 0.8 gives 0.32
        // outside sniper view.
        if (CameraSmoothFollow.Instance.IsSniper)
        {
            mMyHeadRotateAudio.volume = mSoundVolume;
        }
        else
        {
            mMyHeadRotateAudio.volume = mSoundVolume * 0.4f;
        }
        mMyHeadRotateAudio.Play();
    }

    public void StopHeadRotate()
    {
        // Nothing to stop when no clip is assigned. Clearing the clip afterwards makes a second
        // call return at once.
        if (mMyHeadRotateAudio.clip == null)
            return;

        mMyHeadRotateAudio.Stop();
        mMyHeadRotateAudio.clip = null;
    }

    public void PlayUseSkill()
    {
        if (useSkillSound == null)
        {
            // Loaded from Resources/Sounds/useSkill on first use and cached. If it is missing, the
            // field stays null, PlayOneShot ignores it, and the load is tried again on the next
            // call.
            useSkillSound = Resources.Load<AudioClip>("Sounds/useSkill");
        }
        PlayOneShot(useSkillSound);
    }

    /// <summary>
    /// Starts the flyover on its own source and arms the 3.5 s timer that Update watches. A second
    /// call restarts both the clip and the timer.
    /// </summary>
    public void PlayAirPlane()
    {
        if (mIsMuteSE || airPlaneFlySound == null)
            return;

        if (muteMyAudio)
            return;

        mIsAirPlaneIn = true;
        mAirPlaneInTimer = 0f;
        mAirPlaneAudio.clip = airPlaneFlySound;
        mAirPlaneAudio.volume = mSoundVolume;
        mAirPlaneAudio.Play();
    }

    /// <summary>
    /// Captures the current volume as the fade's start and sets a 0.4 s fade for Update. The guard
    /// keeps a second call from restarting a fade in progress.
    /// </summary>
    void StopAirPlane()
    {
        if (mAirPlaneAudio.clip == null)
            return;
        if (!mIsAirPlaneFadeOut)
        {
            mIsAirPlaneFadeOut = true;
            mAirPlaneVolume = mAirPlaneAudio.volume;
            mAirPlaneOutTime = 0.4f;
            mAirPlaneOutTimer = 0f;
        }
    }

    /// <summary>
    /// Assigns one clip per sound role to a tank's own sources, all at index (int)size - 1, and
    /// sets each to the current effect volume without starting it. A null source or an empty list
    /// skips only that role. A size whose value is 2 takes element 1 of each list, so every list
    /// then needs at least two clips.
    /// </summary>
    public void InitTankAudioSource(TankSize size, AudioSource trackSlow, AudioSource trackFast,
        AudioSource engineIdle, AudioSource engineStart, AudioSource engineSlow, AudioSource engineFast)
    {
        int idx = (int)size - 1;
        if (trackSlow != null && trackSlowSound.Length > 0)
        {
            trackSlow.clip = trackSlowSound[idx];
            trackSlow.volume = mSoundVolume;
        }

        if (trackFast != null && trackFastSound.Length > 0)
        {
            trackFast.clip = trackFastSound[idx];
            trackFast.volume = mSoundVolume;
        }

        if (engineIdle != null && engineIdleSound.Length > 0)
        {
            engineIdle.clip = engineIdleSound[idx];
            engineIdle.volume = mSoundVolume;
        }

        if (engineStart != null && engineStartSound.Length > 0)
        {
            engineStart.clip = engineStartSound[idx];
            engineStart.volume = mSoundVolume;
        }

        if (engineSlow != null && engineSlowSound.Length > 0)
        {
            engineSlow.clip = engineSlowSound[idx];
            engineSlow.volume = mSoundVolume;
        }

        if (engineFast != null && engineFastSound.Length > 0)
        {
            engineFast.clip = engineFastSound[idx];
            engineFast.volume = mSoundVolume;
        }
    }

    //ピックアップ
    public void PlayPickUp()
    {
        PlayOneShot(pickupSE);
    }

    /// <summary>
    /// Picks a random shot clip from the list for the size. A size outside the three cases leaves
    /// clip null, which PlayOneShot ignores.
    /// </summary>
    public void PlayMyFire(TankSize size)
    {
        AudioClip clip = null;
        switch (size)
        {
            case TankSize.Light:
                int idx = Random.Range(0, attackLightSE.Length);
                clip = attackLightSE[idx];
                break;

            case TankSize.Medium:
                idx = Random.Range(0, attackMediumSE.Length);
                clip = attackMediumSE[idx];
                break;

            case TankSize.Heavy:
                idx = Random.Range(0, attackHeavySE.Length);
                clip = attackHeavySE[idx];
                break;
        }
        PlayOneShot(clip);
    }
    /// <summary>
    /// Same as PlayMyFire, with the sniper lists.
    /// </summary>
    public void PlayMyFireSniper(TankSize size)
    {
        AudioClip clip = null;
        switch (size)
        {
            case TankSize.Light:
                int idx = Random.Range(0, attackLightSniperSE.Length);
                clip = attackLightSniperSE[idx];
                break;

            case TankSize.Medium:
                idx = Random.Range(0, attackMediumSniperSE.Length);
                clip = attackMediumSniperSE[idx];
                break;

            case TankSize.Heavy:
                idx = Random.Range(0, attackHeavySniperSE.Length);
                clip = attackHeavySniperSE[idx];
                break;
        }
        PlayOneShot(clip);
    }

    public void PlayCriticalHitEnemySpeech()
    {
        float rate = Random.value;
        // The test is inverted relative to the others: the line plays when rate is at or below the
        // factor (the others: below).
        if (rate > criticalHitEnemyRandomFactor)
        {
            return;
        }

        // The language is chosen only after the chance roll passes, so a call that fails the roll
        // reads no list.
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, criticalHitEnemySpeech_cn.Length);
            PlaySpeechOneShot(criticalHitEnemySpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, criticalHitEnemySpeech.Length);
            PlaySpeechOneShot(criticalHitEnemySpeech[idx]);
        }
    }
    /// <summary>
    /// With the default factor of 0.1, about one hit in ten gets a line.
    /// </summary>
    public void PlayHitEnemySpeech()
    {
        float rate = Random.value;
        if (rate < hitEnemyRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, hitEnemySpeech_cn.Length);
                PlaySpeechOneShot(hitEnemySpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, hitEnemySpeech.Length);
                PlaySpeechOneShot(hitEnemySpeech[idx]);
            }
        }

    }

    /// <summary>
    /// No chance roll: every dodge plays an effect.
    /// </summary>
    public void PlayDodgeSound()
    {
        int idx = Random.Range(0, dodgeSound.Length);
        PlayOneShot(dodgeSound[idx]);
    }

    /// <summary>
    /// A voice line on every call, though PlaySpeechOneShot drops it while another line is still
    /// playing.
    /// </summary>
    public void PlayDodgeSpeech()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, dodgeSpeed_cn.Length);
            PlaySpeechOneShot(dodgeSpeed_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, dodgeSpeed.Length);
            PlaySpeechOneShot(dodgeSpeed[idx]);
        }
    }

    /// <summary>
    /// Plays a random death clip through PlayOneShot on the listener's own source.
    /// </summary>
    public void PlayDeadSound(Vector3 pos)
    {
        int idx = Random.Range(0, tankDeadSound.Length);
        PlayOneShot(tankDeadSound[idx]);
    }

    /// <summary>
    /// No chance roll: a line is attempted on every call, in the chosen language.
    /// </summary>
    public void PlayMyTankDead()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, myTankDeadSpeech_cn.Length);
            PlaySpeechOneShot(myTankDeadSpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, myTankDeadSE.Length);
            PlaySpeechOneShot(myTankDeadSE[idx]);
        }
    }

    /// <summary>
    /// With the default factor of 0.2, about one kill in five gets a line.
    /// </summary>
    public void PlayEnemyDead()
    {
        float rate = Random.value;
        if (rate < otherTankDeadRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, otherTankDeadSpeech_cn.Length);
                PlaySpeechOneShot(otherTankDeadSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, otherTankDeadSE.Length);
                PlaySpeechOneShot(otherTankDeadSE[idx]);
            }
        }
    }

    /// <summary>
    /// Plays another tank's shot at its position from the tank pool, then starts a coroutine that
    /// plays the reload clip at the same spot a second later. A size value of 0, or one past
    /// attackOtherSE's length, returns before either sound.
    /// </summary>
    public void PlayOtherFire(Vector3 pos, TankSize size)
    {
        int idx = (int)size - 1;
        if (idx < 0 || idx >= attackOtherSE.Length)
            return;

        PlayOtherTankOneShot(attackOtherSE[(int)size - 1], pos);

        StartCoroutine(PlayerOtherGunLoaded(pos, size));
    }

    IEnumerator PlayerOtherGunLoaded(Vector3 pos, TankSize size)
    {
        // pos was captured when the shot fired, so the reload sound plays where the tank was, even
        // if it has moved since.
        yield return new WaitForSeconds(1f);
        PlayDestroyOneShot(otherGunLoadedSound[(int)size - 1], pos);
    }

    /// <summary>
    /// Positional impact sound from the tank pool, within its 100-unit range.
    /// </summary>
    public void PlayHit(Vector3 pos, TankSize size)
    {
        PlayOtherTankOneShot(GetHitSound(size), pos);
    }

    /// <summary>
    /// Plays the impact effect on every call, plus a voice line with chance getHitRandomFactor
    /// (default 0.2).
    /// </summary>
    public void PlayHitByOther(TankSize size)
    {
        PlayOneShot(GetHitSound(size));

        float rate = Random.value;
        if (rate < getHitRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, getHitSpeech_cn.Length);
                PlaySpeechOneShot(getHitSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, getHitSpeech.Length);
                PlaySpeechOneShot(getHitSpeech[idx]);
            }
        }
    }

    /// <summary>
    /// Returns null for a size outside the three cases. Both callers pass the result to play
    /// methods that ignore null.
    /// </summary>
    AudioClip GetHitSound(TankSize size)
    {
        int idx;
        AudioClip clip = null;
        switch (size)
        {
            case TankSize.Light:
                idx = Random.Range(0, hitLightSound.Length);
                clip = hitLightSound[idx];
                break;

            case TankSize.Medium:
                idx = Random.Range(0, hitMediumSound.Length);
                clip = hitMediumSound[idx];
                break;

            case TankSize.Heavy:
                idx = Random.Range(0, hitHeavySound.Length);
                clip = hitHeavySound[idx];
                break;
        }
        return clip;
    }

    /// <summary>
    /// Routes each object type to a clip family and a pool. Lamp posts and the listed trees use the
    /// destroy pool, while wood and explosions use the other-sound pool. Unlisted types play
    /// nothing.
    /// </summary>
    public void PlayObjDestroy(ObjDestroyType type, bool isTrigger, Vector3 pos)
    {
        int idx;
        AudioClip clip = null;

        isTrigger = true;

        switch (type)
        {
            case ObjDestroyType.Lamppost:
            case ObjDestroyType.Tree1:
            case ObjDestroyType.Tree8:
            case ObjDestroyType.Tree12:
            case ObjDestroyType.Tree13:
            case ObjDestroyType.Tree15:
            case ObjDestroyType.Tree16:
            case ObjDestroyType.Tree14B:
                if (isTrigger)
                {
                    idx = Random.Range(0, treeTriggerSound.Length);
                    clip = treeTriggerSound[idx];
                }
                else
                {
                    idx = Random.Range(0, treeDestroySound.Length);
                    clip = treeDestroySound[idx];
                }
                // Tree sounds go to the destroy pool, which they share with other tanks' reload
                // sounds.
                PlayDestroyOneShot(clip, pos);
                break;

            case ObjDestroyType.Wood:
                if (isTrigger)
                {
                    idx = Random.Range(0, woodTriggerSound.Length);
                    clip = woodTriggerSound[idx];
                }
                else
                {
                    idx = Random.Range(0, woodDestroySound.Length);
                    clip = woodDestroySound[idx];
                }
                PlayOtherOneShot(clip, pos);
                break;

            case ObjDestroyType.Explosion:
                if (isTrigger)
                {
                    idx = Random.Range(0, metalTriggerSound.Length);
                    clip = metalTriggerSound[idx];
                }
                else
                {
                    idx = Random.Range(0, metalSound.Length);
                    clip = metalSound[idx];
                }
                PlayOtherOneShot(clip, pos);
                break;
        }
    }

    /// <summary>
    /// Plays on every call, with no chance roll.
    /// </summary>
    public void PlayGunReloaded()
    {
        int idx = Random.Range(0, gunReloadedSoundSE.Length);
        PlayOneShot(gunReloadedSoundSE[idx]);
    }

    /// <summary>
    /// Default factor 0.1, about one reload in ten.
    /// </summary>
    public void PlayGunReloadedSpeech()
    {
        float rate = Random.value;
        if (rate < gunReloadedRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, gunReloadedSpeech_cn.Length);
                PlaySpeechOneShot(gunReloadedSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, gunReloadedSpeech.Length);
                PlaySpeechOneShot(gunReloadedSpeech[idx]);
            }
        }

    }

    /// <summary>
    /// Default factor 0.05, about one call in twenty.
    /// </summary>
    public void PlayGunReloadingSpeech()
    {
        float rate = Random.value;
        if (rate < gunReloadingRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, gunReloadingSpeech_cn.Length);
                PlaySpeechOneShot(gunReloadingSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, gunReloadingSpeech.Length);
                PlaySpeechOneShot(gunReloadingSpeech[idx]);
            }
        }
    }

    /// <summary>
    /// Random clip from timerClockSE on the own effect source.
    /// </summary>
    public void PlayTimerClock()
    {
        int idx = Random.Range(0, timerClockSE.Length);
        PlayOneShot(timerClockSE[idx]);
    }

    /// <summary>
    /// The zoom effect always plays. The voice line is rolled against sniperZoomingInRandomFactor,
    /// and the non-_cn branch plays the single serialized clip sniperZoomingIn.
    /// </summary>
    public void PlaySniperIn()
    {
        PlayOneShot(sniperIn);

        float rate = Random.value;
        if (rate < sniperZoomingInRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, sniperZoomingIn_cn.Length);
                PlaySpeechOneShot(sniperZoomingIn_cn[idx]);
            }
            else
            {
                PlaySpeechOneShot(sniperZoomingIn);
            }
        }
    }

    public void PlaySniperOut()
    {
        // Zoom-out effect only, with no voice line.
        PlayOneShot(sniperOut);
    }

    /// <summary>
    /// Rate-limited voice line: once a line is chosen, further calls return at once until Update
    /// has counted past mLockTargetTime (3 s). The flag is set before PlaySpeechOneShot, so the
    /// pause holds even when that call drops the line because another is playing.
    /// </summary>
    public void PlayLockedTarget()
    {
        if(mIsLockTargetPlay)
        {
            return;
        }

        float rate = Random.value;
        if (rate < lockedTargetRandomFactor)
        {
            mIsLockTargetPlay = true;
            mLockTargetTimer = 0;
            if (SettingUtil.LanguageSel)
            {
                  int idx = Random.Range(0, lockedTargetSpeech_cn.Length);
                  PlaySpeechOneShot(lockedTargetSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, lockedTarget.Length);
                  PlaySpeechOneShot(lockedTarget[idx]);
            }
        }
    }
    /// <summary>
    /// Default factor 0.2. The Length test on missTarget gates both language branches.
    /// </summary>
    public void PlayMissTarget()
    {
        float rate = Random.value;
        if (rate < missTargetRandomFactor)
        {
            if (missTarget.Length <= 0)
                return;

            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, missTargetSpeech_cn.Length);
                PlaySpeechOneShot(missTargetSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, missTarget.Length);
                PlaySpeechOneShot(missTarget[idx]);
            }
        }
    }

    /// <summary>
    /// Fire and track voice lines play on every call with no chance roll. Only the speech source's
    /// one-line-at-a-time rule can drop them.
    /// </summary>
    public void PlayOnFire()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, onFireSpeech_cn.Length);
            PlaySpeechOneShot(onFireSpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, onFireSpeech.Length);
            PlaySpeechOneShot(onFireSpeech[idx]);
        }
    }

    public void PlayOutFire()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, outFireSpeech_cn.Length);
            PlaySpeechOneShot(outFireSpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, outFireSpeech.Length);
            PlaySpeechOneShot(outFireSpeech[idx]);
        }
    }
    /// <summary>
    /// A voice line on every call. It is dropped only while another line is playing.
    /// </summary>
    public void PlayTrackDestroyed()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, trackDestroyedSpeech_cn.Length);
            PlaySpeechOneShot(trackDestroyedSpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, trackDestroyedSpeech.Length);
            PlaySpeechOneShot(trackDestroyedSpeech[idx]);
        }
    }

    public void PlayFixedTrack()
    {
        if (SettingUtil.LanguageSel)
        {
            int idx = Random.Range(0, fixedTrackSpeech_cn.Length);
            PlaySpeechOneShot(fixedTrackSpeech_cn[idx]);
        }
        else
        {
            int idx = Random.Range(0, fixedTrackSpeech.Length);
            PlaySpeechOneShot(fixedTrackSpeech[idx]);
        }
    }

    /// <summary>
    /// Default factor 0.3, about three calls in ten.
    /// </summary>
    public void PlayNoAmmo()
    {
        float rate = Random.value;
        if (rate < noAmmoRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, noAmmoSpeech_cn.Length);
                PlaySpeechOneShot(noAmmoSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, noAmmoSpeech.Length);
                PlaySpeechOneShot(noAmmoSpeech[idx]);
            }
        }
    }

    /// <summary>
    /// Default factor 0.5, about half the calls.
    /// </summary>
    public void PlayGetGoingSpeech()
    {
        float rate = Random.value;
        if (rate < getGoingRandomFactor)
        {
            if (SettingUtil.LanguageSel)
            {
                int idx = Random.Range(0, getGoingSpeech_cn.Length);
                PlaySpeechOneShot(getGoingSpeech_cn[idx]);
            }
            else
            {
                int idx = Random.Range(0, getGoingSpeech.Length);
                PlaySpeechOneShot(getGoingSpeech[idx]);
            }
        }
    }

    /// <summary>
    /// Plays on the caller's source with PlayOneShot, at that source's own volume. The pools'
    /// distance limits do not apply here.
    /// </summary>
    public void PlayCollision(AudioSource audioSource)
    {
        if (mIsMuteSE || audioSource == null)
            return;

        int idx = Random.Range(0, collisionSound.Length);
        audioSource.PlayOneShot(collisionSound[idx]);
    }

    public void PlayCollisionTank(AudioSource audioSource)
    {
        if (mIsMuteSE || audioSource == null)
            return;

        // Returns quietly when the collisionTankSound prefab is missing, since the property then
        // yields null.
        if (collisionTankSound == null)
            return;

        int idx = Random.Range(0, collisionTankSound.Length);
        audioSource.PlayOneShot(collisionTankSound[idx]);
    }
    #endregion

    /// <summary>
    /// リソース
    /// </summary>
    public AudioClip[][] GetAudioClipArray(out string[] nameList)
    {
        // Returns every clip list together with a parallel array of names, where nameList[i] is
        // the prefab name behind all[i]. Building the array reads each property, so calling this
        // loads all lists, and an entry is null when its prefab is missing. A new list must be
        // added to both arrays at the same position.
        var all = new AudioClip[][]
        {
            gameStartSE, //戦闘開始
            gameStartSpeed_cn,

            trackSlowSound,//走る音-履帯.低速
            trackFastSound,//走る音-履帯.高速
            engineIdleSound,//発動機_アイドリング
            engineStartSound,//発動機_起動
            engineSlowSound,//発動機_低速
            engineFastSound,//発動機_全速


            headRotateSound,


            attackLightSE, // 小口径の発砲音
            attackMediumSE,// 中口径の発砲音
            attackHeavySE,// 大口径の発砲音

            attackLightSniperSE,// 小口径の発砲音_狙撃
            attackHeavySniperSE,// 大口径の発砲音_狙撃
            attackMediumSniperSE,// 中口径の発砲音_狙撃

            attackOtherSE,//その他
            otherGunLoadedSound,//他のタンク発砲音.大砲

            hitLightSound,//小口径の命中音
            hitMediumSound,//中口径の命中音
            hitHeavySound,//大口径の命中音

            getHitSpeech,// 自分が当たる音
            hitEnemySpeech,//他の戦車を當たる音
            hitEnemySpeech_cn,
            criticalHitEnemySpeech,//クリティカルヒット
            criticalHitEnemySpeech_cn,

            dodgeSound,//回避音
            dodgeSpeed,//まじか
            dodgeSpeed_cn,

            tankDeadSound,//戦車死亡音
            myTankDeadSE, //やられた
            myTankDeadSpeech_cn,
            otherTankDeadSE, //やっつけさん
            otherTankDeadSpeech_cn,

            woodDestroySound,//木製障害破壊音
            treeDestroySound,//木障害破壊音
            metalSound,//金属障害破壊音
            treeTriggerSound,//木障害接触音
            woodTriggerSound,//木製障害接触音
            metalTriggerSound,//金属障害接触音

            lockedTarget,//狙撃ロック
            lockedTargetSpeech_cn,
            missTarget,//小口径直射が外れる
            missTargetSpeech_cn,
            getHitSpeech_cn,


            gunReloadedSpeech,// 砲弾の次（装填）
            gunReloadedSpeech_cn,
            gunReloadingSpeech, //砲弾がない（装填している）
            gunReloadingSpeech_cn,
            gunReloadedSoundSE,//大砲充満
            timerClockSE,//ウォーミングアップ終了

            sniperZoomingIn_cn,//拡大（ズーム）
            getGoingSpeech,//戦車アイテムを拾う
            getGoingSpeech_cn,

            collisionSound,//衝突音 一般
            collisionTankSound,//戦車碰撞音

            onFireSpeech,//燃えて（我が）
            onFireSpeech_cn,
            outFireSpeech,//燃えなく（私の）
            outFireSpeech_cn,

            trackDestroyedSpeech,//履帯が壊れた（自分の）
            trackDestroyedSpeech_cn,
            fixedTrackSpeech,//履帯を直した（私の）
            fixedTrackSpeech_cn,
            noAmmoSpeech,//砲弾がない
            noAmmoSpeech_cn
        };

        nameList = new string[]
        {
            "gameStartSE", //戦闘開始
            "gameStartSpeed_cn",

            "trackSlowSound",//走る音-履帯.低速
            "trackFastSound",//走る音-履帯.高速
            "engineIdleSound",//発動機_アイドリング
            "engineStartSound",//発動機_起動
            "engineSlowSound",//発動機_低速
            "engineFastSound",//発動機_全速


            "headRotateSound",


            "attackLightSE", // 小口径の発砲音
            "attackMediumSE",// 中口径の発砲音
            "attackHeavySE",// 大口径の発砲音

            "attackLightSniperSE",// 小口径の発砲音_狙撃
            "attackHeavySniperSE",// 大口径の発砲音_狙撃
            "attackMediumSniperSE",// 中口径の発砲音_狙撃

            "attackOtherSE",//その他
            "otherGunLoadedSound",//他のタンク発砲音.大砲

            "hitLightSound",//小口径の命中音
            "hitMediumSound",//中口径の命中音
            "hitHeavySound",//大口径の命中音

            "getHitSpeech",// 自分が当たる音
            "hitEnemySpeech",//他の戦車を當たる音
            "hitEnemySpeech_cn",
            "criticalHitEnemySpeech",//クリティカルヒット
            "criticalHitEnemySpeech_cn",

            "dodgeSound",//回避音
            "dodgeSpeed",//まじか
            "dodgeSpeed_cn",

            "tankDeadSound",//戦車死亡音
            "myTankDeadSE", //やられた
            "myTankDeadSpeech_cn",
            "otherTankDeadSE", //やっつけさん
            "otherTankDeadSpeech_cn",

            "woodDestroySound",//木製障害破壊音
            "treeDestroySound",//木障害破壊音
            "metalSound",//金属障害破壊音
            "treeTriggerSound",//木障害接触音
            "woodTriggerSound",//木製障害接触音
            "metalTriggerSound",//金属障害接触音

            "lockedTarget",//狙撃ロック
            "lockedTargetSpeech_cn",
            "missTarget",//小口径直射が外れる
            "missTargetSpeech_cn",
            "getHitSpeech_cn",


            "gunReloadedSpeech",// 砲弾の次（装填）
            "gunReloadedSpeech_cn",
            "gunReloadingSpeech", //砲弾がない（装填している）
            "gunReloadingSpeech_cn",
            "gunReloadedSoundSE",//大砲充満
            "timerClockSE",//ウォーミングアップ終了

            "sniperZoomingIn_cn",//拡大（ズーム）
            "getGoingSpeech",//戦車アイテムを拾う
            "getGoingSpeech_cn",

            "collisionSound",//衝突音 一般
            "collisionTankSound",//战车碰撞音

            "onFireSpeech",//燃えて（我が）
            "onFireSpeech_cn",
            "outFireSpeech",//燃えなく（私の）
            "outFireSpeech_cn",

            "trackDestroyedSpeech",//履帯が壊れた（自分の）
            "trackDestroyedSpeech_cn",
            "fixedTrackSpeech",//履帯を直した（私の）
            "fixedTrackSpeech_cn",
            "noAmmoSpeech",//砲弾がない
            "noAmmoSpeech_cn"
        };

        return all;
    }

    #region BGM
    /// <summary>
    /// Starts the load by coroutine name. LoadAssetBundleExec stores the bundle in assetBundles and
    /// then calls PlayMusic.
    /// </summary>
    void LoadAssetBundle(string name)
    {
        StartCoroutine("LoadAssetBundleExec", name);
    }

    IEnumerator LoadAssetBundleExec(string name)
    {
        // While isLoading is set, PlayMusic ignores requests. Two loads of one name therefore
        // cannot both reach assetBundles.Add, which throws on a duplicate key.
        isLoading = true;

        string url = string.Empty;

        //ダウンして
        int iVersion = 0;
        if (iVersion == 0)
        {
            // URL is the local bundle path, then /Sound/, then the name, then the bundle
            // extension.
            url = GameUtil.LocalAssetBundlePath2 + "/Sound/" + name + GameUtil.AssetBundleExt;
        }
        else
        {
            url = GameUtil.AssetDomain + "/Sound/" + name + GameUtil.AssetBundleExt;
        }

        WWW www;
        if (iVersion != 0)
        {
            www = WWW.LoadFromCacheOrDownload(url, iVersion);
        }
        else
        {
            www = new WWW(url);
        }
        // Resumes when the request completes, successfully or not.
        yield return www;

        //thisnameの場合は、当該BGMを再生
        assetBundles.Add(name, www.assetBundle);
        // The bundle was stored even if null after a failed request. PlayMusicExec removes a null
        // entry on its next pass.
        isLoading = false;
        // isLoading is cleared first because PlayMusic returns at once while it is set. This call
        // then reaches PlayMusicExec, which now finds the name in assetBundles.
        PlayMusic(name);  // change bgm
    }

    /// <summary>
    /// Runs after each track starts. Unload(false) frees the bundles but keeps assets already
    /// loaded from them, so the playing clip survives. Emptying the dictionary means the next
    /// PlayMusic of any track loads its bundle again.
    /// </summary>
    void ClearCache()
    {
        foreach (AssetBundle assetBundle in assetBundles.Values)
        {
            assetBundle.Unload(false);
        }
        assetBundles.Clear();
    }

    /// <summary>
    /// With defaultVolume 1, a setting of 0.5 gives 0.5. Only mMySoundAudio is updated now; pooled
    /// and tank sources take mSoundVolume the next time they play or are initialised.
    /// </summary>
    public void SetSoundVolume(float volume)
    {
        mSoundVolume = defaultVolume * volume;
        mMySoundAudio.volume = mSoundVolume;
    }

    public float GetMusicVolume()
    {
        // Returns the stored music volume, with defaultVolume already applied.
        return musicVolume;
    }

    public void SetMusicVolume(float volume)
    {
        // Applies the level at once to the music and ambient sources through SetMusicVolumeImpl.
        SetMusicVolumeImpl(defaultVolume * volume);
    }

    public void SetSpeechVolume(float vol)
    {
        // Stored only. PlaySpeechOneShot applies it to the next line.
        speechVolume = defaultVolume * vol;
    }

    /// <summary>
    /// 滑らかに音量を設定
    /// </summary>
    /// <param name="volume"></param>
    /// <param name="smoothStep"></param>
    public void SetMusicVolume(float volume, float smoothStep)
    {
        // Ramps from the source's current volume to the target over smoothStep seconds in a
        // coroutine. Ramps started together run side by side, each writing the volume every frame.
        StartCoroutine(SmoothVolume(mMusicAudio.volume, defaultVolume * volume, smoothStep));
    }
    IEnumerator SmoothVolume(float startVolume, float endVolume, float time)
    {
        float volumeTimier = 0.0f;
        while (volumeTimier < time)
        {
            // With defaultVolume 1 and a ramp from 0.2 to 0.8 over 2 s, the ratio at 1 s is 0.5
            // and the volume is 0.5. The ratio is sampled before deltaTime is added, so the first
            // frame writes the start volume.
            float newVolume = defaultVolume * Mathf.SmoothStep(startVolume, endVolume, volumeTimier / time);
            SetMusicVolumeImpl(newVolume);
            volumeTimier += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        // The last sampled ratio stays below 1, so this final write sets endVolume exactly.
        SetMusicVolumeImpl(endVolume);
    }

    /// <summary>
    /// Music and ambient sources share one volume. musicVolume keeps it for the next track in
    /// PlayMusicExec and for PlayAmbientMusic.
    /// </summary>
    void SetMusicVolumeImpl(float val)
    {
        musicVolume = val;
        mMusicAudio.volume = val;
        mAmbientMusicAudio.volume = val;
    }

    /// <summary>
    /// 周囲の背景音楽を再生
    /// </summary>
    public void PlayAmbientMusic()
    {
        // Plays the serialized ambientMusic clip in a loop at the current music volume.
        mAmbientMusicAudio.volume = musicVolume;
        mAmbientMusicAudio.clip = ambientMusic;
        mAmbientMusicAudio.Play();
    }

    /// <summary>
    /// BGMを再生
    /// </summary>
    /// <param name="name">再生BGM</param>
    public void PlayMusic(string name = null)
    {
        // A request that arrives during a bundle load is discarded, not queued, and currentMusic
        // keeps its old value.
        if (isLoading)
        {
            return;
        }
        if (!string.IsNullOrEmpty(name))
        {
            // The name is remembered even while muted, so MuteSound(false) starts this track
            // later.
            currentMusic = name;

            if (mIsMuteSound)
                return;

            StartCoroutine("PlayMusicExec", name);
        }
        else
        {
            // With no name given, the remembered track is replayed.
            if (!string.IsNullOrEmpty(currentMusic))
            {
                if (mIsMuteSound)
                    return;

                StartCoroutine("PlayMusicExec", currentMusic);
            }
        }
    }

    /// <summary>
    ///BGMを一時停止
    /// </summary>
    public void PauseMusic()
    {
        // Stops the source but keeps its clip and currentMusic, so PlayMusic() or unmuting can
        // start the same track again. StopMusic clears both.
        if (mMusicAudio == null || !mMusicAudio.isPlaying)
        {
            return;
        }

        mMusicAudio.Stop();
    }

    /// <summary>
    /// BGMを一時停止、徐々に音量を下げる
    /// </summary>
    /// <param name="fadeoutTime">フェードアウト時間</param>
    public void PauseMusic(float fadeoutTime)
    {
        if (mMusicAudio == null || !mMusicAudio.isPlaying)
        {
            return;
        }

        // Only the fade parameters are recorded here. Update fades the music out from its current
        // volume, then pauses it.
        fadeOutTime = fadeoutTime;
        volume = mMusicAudio.volume;
        timer = 0;
        fadeout = Fadeout.pause;
    }

    /// <summary>
    /// 停止、BGM
    /// </summary>
    public void StopMusic()
    {
        if (mMusicAudio == null || !mMusicAudio.isPlaying)
        {
            return;
        }

        // Clearing currentMusic keeps MuteSound(false) and PlayMusic() from restarting this track.
        currentMusic = null;
        mMusicAudio.Stop();
        mMusicAudio.clip = null;
    }

    /// <summary>
    /// 停止、BGM、徐々に音量を下げる
    /// </summary>
    /// <param name="fadeoutTime">フェードアウト時間</param>
    public void StopMusic(float fadeoutTime)
    {
        if (mMusicAudio == null || !mMusicAudio.isPlaying)
        {
            return;
        }

        // currentMusic is cleared at once, although the track keeps sounding until the fade in
        // Update ends.
        currentMusic = null;
        fadeOutTime = fadeoutTime;
        volume = mMusicAudio.volume;
        timer = 0;
        fadeout = Fadeout.stop;
    }

    /// <summary>
    /// Second step of playing a track. If the bundle is in assetBundles, its clip is loaded
    /// asynchronously and played. Otherwise LoadAssetBundle fetches the bundle and calls PlayMusic
    /// again, which returns here with the bundle present.
    /// </summary>
    IEnumerator PlayMusicExec(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            yield break;
        }

        if (assetBundles.ContainsKey(name))//bundleを判断Dictionary保存されているかどうか
        {
            isLoading = true;
            AssetBundle assetBundle = assetBundles[name];
            // A bundle that failed to load is stored as null: it is dropped so a later PlayMusic
            // loads it again, and the load ends.
            if (assetBundle == null)
            {
                assetBundles.Remove(name);
                isLoading = false;
                yield break;
            }

            // Loads the asset named like the bundle, so each bundle's clip must carry the bundle's
            // name.
            AssetBundleRequest r = assetBundle.LoadAsync(name, typeof(AudioClip));
            while (!r.isDone)
            {
                // Polls once per frame until the asynchronous load finishes.
                yield return new WaitForEndOfFrame();
            }

            AudioClip clip = r.asset as AudioClip;
            if (clip != null)
            {
                // A new track ends the fade-out of the one before, which would stop it too.
                fadeout = Fadeout.none;
                mMusicAudio.clip = clip;
                // Uses musicVolume rather than the source's current volume, so a track started
                // after a fade-out is heard at full level.
                mMusicAudio.volume = musicVolume;
                mMusicAudio.Play();
            }
            isLoading = false;

            // The bundle is unloaded as soon as the track starts; see ClearCache.
            ClearCache();
        }
        else
        {
            LoadAssetBundle(name);
        }
    }
    #endregion

    /// <summary>
    /// Also the source that the BGM fade in Update and SmoothVolume act on.
    /// </summary>
    AudioSource mMusicAudio;            // BGM操作するAudioSource
    AudioSource mAmbientMusicAudio;     // 周囲のBGM操作するAudioSource

    /// <summary>
    /// Its volume is rewritten on every PlayOneShot call.
    /// </summary>
    AudioSource mMySoundAudio;          // 効果音操作するAudioSource
    /// <summary>
    /// Speech source; isPlaying on it blocks new lines.
    /// </summary>
    AudioSource mMySpeechAudio;             //以下 AudioSource
    /// <summary>
    /// Own movement sound, faded out in Update while mIsMoveFadeOut is set.
    /// </summary>
    AudioSource mMyMoveAudio;             //以下 AudioSource
    AudioSource mMyHeadRotateAudio;             //以下 AudioSource
    AudioSource mAirPlaneAudio;
    /// <summary>
    /// Each pool holds SoundObjNum positional sources, created on demand from the prefabs and
    /// parented to the manager. A null slot means not created yet.
    /// </summary>
    AudioSource[] mOtherSoundAudio;     //回路(1距離)
    AudioSource[] mDestroySoundAudio;           // 同上處理
    AudioSource[] mOtherTankSoundAudio;     //回路(1距離)

    /// <summary>
    /// The "MyAudio" child holding all own sources, positioned by Update.
    /// </summary>
    GameObject mMySoundObj;             //製作した一般音（サウンド効果）にアタッチ
    GameObject mOtherSoundObj;          // 渡した二音にアタッチ

    /// <summary>
    /// Bundles keyed by track name, passed from LoadAssetBundleExec to PlayMusicExec. A null value
    /// marks a failed load, and ClearCache empties the dictionary after each track starts.
    /// </summary>
    Dictionary<string, AssetBundle> assetBundles = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// State of the BGM fade in Update. none means no fade; stop and pause choose what happens once
    /// the volume reaches 0.
    /// </summary>
    enum Fadeout
    {
        none,
        stop,
        pause
    }

    /// <summary>
    /// Main camera found in Start by tag. While it is null, MyAudio stays where it is.
    /// </summary>
    GameObject mCamera;				//メインカメラ

    //-- 一時ミュート
    bool isPauseSpeech = false;
    /// <summary>
    /// Set by MutesAll(true) for the channels it muted itself, and cleared by MutesAll(false) as it
    /// unmutes them.
    /// </summary>
    bool isPauseSound = false;
    bool isPauseSE = false;

    //-- フェードアウト
    Fadeout fadeout = Fadeout.none;
    /// <summary>
    /// Duration, elapsed time and start volume of the BGM fade. StopMusic(float) and
    /// PauseMusic(float) set them, and Update reads them.
    /// </summary>
    float fadeOutTime;
    float timer;
    float volume;
    /// <summary>
    /// Track name that PlayMusic() and unmuting replay. It is null after StopMusic.
    /// </summary>
    string currentMusic = null;
    System.Action loadAssetBundleEnd;

    /// <summary>
    /// 非同期ロードセマフォ
    /// </summary>
    int countingSemaphore = 0;

    /// <summary>
    /// ロード中チェック用
    /// </summary>
    bool isLoading = false;

    /// <summary>
    /// Factor multiplied into every volume setter. At 1, the settings values pass through
    /// unchanged.
    /// </summary>
    float defaultVolume = 1.0f;
    /// <summary>
    /// Per-channel mute flags, set from the volume settings and by MutesAll.
    /// </summary>
    bool mIsMuteSound = false;
    bool mIsMuteSE = false;
    bool mIsMuteSpeech = false;

    //fadeeout音
    bool mIsMoveFadeOut = false;
    /// <summary>
    /// Duration, elapsed time and start volume of the movement-sound fade in Update.
    /// </summary>
    float moveFadeOutTime = 0;
    float moveFadeOutTimer = 0;
    float moveVolume = 0;

    //音量調節
    float musicVolume = 0;
    /// <summary>
    /// Effective volumes after defaultVolume is applied. They are 0 until Start loads the settings.
    /// </summary>
    float mSoundVolume = 0;
    float speechVolume = 0;

    /// <summary>
    /// Flyover state: the in-timer runs for 3.5 s, then the fade fields take over for
    /// StopAirPlane's 0.4 s fade.
    /// </summary>
    bool mIsAirPlaneIn = false;
    float mAirPlaneInTimer = 0;
    bool mIsAirPlaneFadeOut = false;
    float mAirPlaneOutTime = 0;
    float mAirPlaneOutTimer = 0;
    float mAirPlaneVolume = 0;
    /// <summary>
    /// Minimum gap in seconds between two chosen lock-target lines.
    /// </summary>
    readonly float mLockTargetTime = 3f;
    float mLockTargetTimer = 0;
    bool mIsLockTargetPlay = false;

    /// <summary>
    /// Cached skill clip, loaded lazily by PlayUseSkill.
    /// </summary>
    AudioClip useSkillSound;

    /// <summary>
    /// When set, the own effect, speech, head-rotate and flyover sounds stay silent.
    /// </summary>
    [SerializeField]
    private bool muteMyAudio = false;

    /// <summary>
    /// Prefab with an AudioSource for the other-sound and tank pools. It must be assigned before
    /// the first positional sound in range.
    /// </summary>
    [SerializeField]
    private GameObject OtherAudioPfb;

    /// <summary>
    /// Prefab with an AudioSource for the destroy pool.
    /// </summary>
    [SerializeField]
    private GameObject DestroyAudioPfb;

    /// <summary>
    /// Looping clip for PlayAmbientMusic.
    /// </summary>
    [SerializeField]
    private AudioClip ambientMusic;

    /// <summary>
    /// Chance per PlayHeadRotate call, compared with rate at most this value.
    /// </summary>
    [SerializeField]
    private float headRotateSoundRandomFactor = 0f;

    /// <summary>
    /// ピックアップ.
    /// </summary>
    public AudioClip pickupSE;

    /// <summary>
    /// Zoom-in and zoom-out effects for PlaySniperIn and PlaySniperOut. While unassigned,
    /// PlayOneShot ignores them.
    /// </summary>
    [SerializeField]
    private AudioClip sniperIn;

    [SerializeField]
    private AudioClip sniperOut;

    /// <summary>
    /// Chance of a zoom voice line per PlaySniperIn call, compared as rate below this value.
    /// </summary>
    [SerializeField]
    private float sniperZoomingInRandomFactor = 0f;
    [SerializeField]
    private AudioClip sniperZoomingIn;

    /// <summary>
    /// Flyover clip. PlayAirPlane does nothing while it is unassigned.
    /// </summary>
    [SerializeField]
    private AudioClip airPlaneFlySound;
}
