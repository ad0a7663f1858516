using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// オーディオを操作する機能を集めたスクリプト
/// </summary>
/// <remarks>音楽ファイルはあらかじめ設定してから使用する。</remarks>
[RequireComponent(typeof(AudioSource))]
public class AudioController : MonoBehaviour
{
    //オーディオを処理するソース
    private AudioSource audioSource;

    //オーディオクリップの配列
    public AudioClip[] audioClip;

    //現在再生中のオーディオクリップ判別する用　audioClip[0]を１として扱う場合は0を入れる
    private int nowPlaying;


    /*
     * インスペクタから
     * 参照設定をする場合はStartでもよいが
     * スクリプトで
     * 参照設定をする場合にはAwakeにして、最初にAudioSourceをセットする必要がある
     */
    void Awake()
    {
        audioSource = GetComponent<AudioSource> ();
    }
    /*
     * インスペクタから
     * 参照設定をする場合はAwakeでもよいが
     * スクリプトで
     * 参照設定をする場合にはAwakeにして、最初にAudioSourceをセットする必要がある
     */
    void Start()
    {
        #region レコード再生中の配列番号を設定 ※AwakeでもOK

        nowPlaying = 0;

        #endregion
    }




    #region オーディオクリップを再生を操作する系メソッド


    /// <summary>
    /// オーディオクリップを設定する
    /// </summary>
    /// <param name="selector">再生する音楽ファイルの配列数</param>
    public void audioSetter(int selector)
    {
        // Selects the clip without starting playback; selector must be within audioClip.
        audioSource.clip = audioClip[selector];
        setplaying(selector);
    }

    /// <summary>
    /// 再生する音楽ファイルを配列の番号で選ぶ
    /// </summary>
    /// <param name="selector">再生する音楽ファイルの配列数</param>
    public void audioSelector(int selector)
    {
        audioSource.clip = audioClip[selector];
        setplaying(selector);
        this.audioPlay();
    }

    /// <summary>
    /// 音の大きさを設定し、再生する。
    /// </summary>
    /// <param name="volume">音量の指定 0.0～1.0</param>
    public void audioVolumeSetPlay(float volume)
    {

        this.audioVolume(volume);
        audioPlay();
    }

    /// <summary>
    /// 音の大きさを設定し、再生する。
    /// </summary>
    /// <param name="selector">再生する音楽ファイルの配列数</param>
    /// <param name="volume">音量の指定 0.0～1.0</param>
    public void audioVolumeSetPlay(int selector, float volume)
    {

        this.audioSelector(selector);
        this.audioVolume(volume);
        audioPlay();
    }

    /// <summary>
    /// 配列の次のオーディオの設定をする。
    /// </summary>
    public void audioNextSet()
    {
        audioSetter(nowPlaying + 1);
    }


    /// <summary>
    /// 配列の次のオーディオの設定をし、再生する。
    /// </summary>
    public void audioNextSetPlay()
    {
        audioSetter(nowPlaying + 1);
        audioPlay();
    }


    /// <summary>
    /// 現在再生しているオーディオの前のオーディオの設定をする。
    /// </summary>
    public void audioPreSet()
    {
        audioSetter(nowPlaying - 1);
    }


    /// <summary>
    /// 現在再生しているオーディオの前のオーディオの設定をし、再生する。
    /// </summary>
    public void audioPrePlay()
    {
        audioSetter(nowPlaying - 1);
        audioPlay();
    }


    /// <summary>
    /// 音の大きさを設定する。
    /// </summary>
    /// <param name="volume">音量の指定 0.0～1.0</param>
    public void audioVolume(float volume)
    {

        audioSource.volume = volume;
    }
    #endregion

    #region オーディオクリップの情報を通知する系メソッド

    /// <summary>
    /// 現在音楽が設定されている配列番号を返す。
    /// </summary>
    /// <returns>現在設定されている配列のint値（Int32型）</returns>
    public int audioSetNo()
    {

        return this.nowPlaying;
    }

    /// <summary>
    /// 与えてある音楽ファイルの数を返す。
    /// </summary>
    /// <returns>与えてある音楽ファイルの数（Int32型）</returns>
    public int audioLength()
    {

        return audioClip.Length;
    }

    /// <summary>
    /// 再生を開始
    /// </summary>
    public void audioPlay()
    {
        audioSource.Play();
    }

    /// <summary>
    /// 再生をストップ
    /// </summary>
    public void audioStop()
    {
        audioSource.Stop();
    }

    /// <summary>
    /// 音楽が再生しているかどうかを返す。
    /// </summary>
    /// <returns>再生しているかどうか（bool値）</returns>
    public bool audioIsPlay()
    {
        return audioSource.isPlaying;
    }
    #endregion

    #region オーディオクリップの再生方法を変更する系のメソッド

    /// <summary>
    /// 音楽のミュート設定をする
    /// </summary>
    /// <returns>ミュート設定かどうか（bool値）</returns>
    public bool audioMute()
    {
        // Toggles mute and returns the new state.
        if (audioSource.mute == true)
        {
            audioSource.mute = false;
        }
        else
        {
            audioSource.mute = true;
        }
        return audioSource.mute;
    }

    /// <summary>
    /// 音楽を繰り返して再生するかどうか
    /// </summary>
    /// <returns>設定されているかどうか（bool値）</returns>
    public bool audioLoop()
    {
        // Toggles looping and returns the new state.
        if (audioSource.loop == true)
        {
            audioSource.loop = false;
        }
        else
        {
            audioSource.loop = true;
        }
        return audioSource.loop;
    }

    /// <summary>
    /// 音楽を繰り返して再生するかどうかを指定する
    /// </summary>
    /// <param name="b">設定するかどうか（bool値）</param>
    /// <returns>設定されているかどうか（bool値）</returns>
    public bool audioLoop(bool b)
    {
        audioSource.loop = b;
        return audioSource.loop;
    }

    /// <summary>
    /// 現在の音楽が何秒から再生しているかを判定する
    /// </summary>
    /// <returns>何秒再生しているか（float値）</returns>
    public float audioPlayTime()
    {
        return audioSource.time;
    }

    #endregion

    #region クラス内で呼ばれるメソッド
    //再生中の音楽の設定
    private void setplaying(int set)
    {
        nowPlaying = set;
    }
    #endregion
}
