/*
 * Wraps Unity's Input queries for other components: raw axis reads, down, up and held checks by
 * key name or arrow KeyCode, and any-of checks over arrays of key names. It keeps no state; each
 * method queries Input for the current frame, so Down and Up variants are true only in the frame
 * the change happens.
 */
using UnityEngine;
using UnityEngine.UI;

public class KeyGetter :MonoBehaviour
{
    /// <summary>
    /// 上下左右の移動キーを取得
    /// </summary>
    public float[] postMoveingKey()
    {
        // Unsmoothed values, -1, 0 or 1 for keys; index 0 is horizontal, 1 vertical.
        float[] moveing = new float[2] { Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical") };
        return moveing;
    }
    /// <summary>
    /// 左右の移動キーを取得
    /// </summary>
    public float postMoveingKeyX()
    {
        return Input.GetAxisRaw("Horizontal"); 
    }
    /// <summary>
    /// 上下の移動キーを取得
    /// </summary>
    public float postMoveingKeyY()
    {
        return Input.GetAxisRaw("Vertical");
    }
    /// <summary>
    /// Downを押したかどうかを取得
    /// </summary>
    public bool postKeyDown(string str)
    {
        return Input.GetKeyDown(str);
    }

    /// <summary>
    /// True as soon as any named key was pressed this frame; the loop stops at the first match and
    /// an empty array gives false.
    /// </summary>
    public bool postKeyDown(string[] str)
    {
        bool b = false;
        for (int i = 0; i < str.Length; i++)
        {
            if (Input.GetKeyDown(str[i]))
            {
                b = true;
                break;
            }
        }
        return b;
    }
    /// <summary>
    /// キーを離している間に経過した時間を取得
    /// </summary>
    public float postKeyTime(string str,float time)
    {
        // The caller passes last frame's total and must keep the result: while the key is up the
        // frame time is added, e.g. 0.5 + 0.016 = 0.516, and holding the key resets it to 0.
        if (!Input.GetKey(str))
        {
            time += Time.deltaTime;
        }
        else
        {
            time = 0;
        }
        return time;
    }

    /// <summary>
    /// キーを押した後に離したかどうか
    /// </summary>
    public bool postKeyUp(string str)
    {
        // EventCont calls this with "return" to advance its dialogue.
        return Input.GetKeyUp(str);
    }

    public bool postKeyUp(string[] str)
    {
        bool b = false;
        for(int i = 0; i < str.Length; i++)
        {
            if (Input.GetKeyUp(str[i]))
            {
                b = true;
                break;
            }
        }
        return b;
    }
    /// <summary>
    /// Naming: postKeyXArrow means that arrow is held, postKeyXArrowUp that it was released this
    /// frame, postKeyXArrowDown that it was pressed this frame.
    /// </summary>
    public bool postKeyUpArrow()
    {
        return Input.GetKey(KeyCode.UpArrow);
    }
    public bool postKeyUpArrowUp()
    {
        return Input.GetKeyUp(KeyCode.UpArrow);
    }
    public bool postKeyUpArrowDown()
    {
        return Input.GetKeyDown(KeyCode.UpArrow);
    }
    public bool postKeyDownArrowUp()
    {
        return Input.GetKeyUp(KeyCode.DownArrow);
    }
    public bool postKeyDownArrowDown()
    {
        return Input.GetKeyDown(KeyCode.DownArrow);
    }
    public bool postKeyDownArrow()
    {
        return Input.GetKey(KeyCode.DownArrow);
    }
    public bool postKeyLeftArrowUp()
    {
        return Input.GetKeyUp(KeyCode.LeftArrow);
    }
    public bool postKeyLeftArrowDown()
    {
        return Input.GetKeyDown(KeyCode.LeftArrow);
    }
    public bool postKeyLeftArrow()
    {
        return Input.GetKey(KeyCode.LeftArrow);
    }
    public bool postKeyRightArrow()
    {
        return Input.GetKey(KeyCode.RightArrow);
    }
    public bool postKeyRightArrowUp()
    {
        return Input.GetKeyUp(KeyCode.RightArrow);
    }
    public bool postKeyRightArrowDown()
    {
        return Input.GetKeyDown(KeyCode.RightArrow);
    }
    /// <summary>
    /// True while up or down is held; the nested else only forms an or.
    /// </summary>
    public bool postKeyUpDownArrow()
    {
        bool b = false;
        if (Input.GetKey(KeyCode.UpArrow))
        {
            b = true;
        }
        else
        {
            if (Input.GetKey(KeyCode.DownArrow))
            {
                b = true;
            }
        }
        return b;
    }
    public bool postKeyLeftRightArrow()
    {
        bool b = false;
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            b = true;
        }
        else {
            if (Input.GetKey(KeyCode.RightArrow))
            {
                b = true;
            }
        }
        return b;
    }
    /// <summary>
    /// True while any of the four arrows is held, built from the two pair checks.
    /// </summary>
    public bool postKeyArrow()
    {
        bool b = false;
        if (postKeyUpDownArrow())
        {
            b = true;
        }
        else {
            if (postKeyLeftRightArrow())
            {
                b = true;
            }
        }
        return b;
    }

    public bool postKey(string str)
    {
        return Input.GetKey(str);
    }

    /// <summary>
    /// Held check over names; empty array gives false.
    /// </summary>
    public bool postKey(string[] str)
    {
        bool b = false;
        for (int i = 0; i < str.Length; i++)
        {
            if (Input.GetKey(str[i]))
            {
                b = true;
                break;
            }
        }
        return b;
    }
}
