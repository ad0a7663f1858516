/*
 * Moves or turns the GameObject it sits on, with every input scaled by speed: the 2D overload sets
 * a Rigidbody2D velocity, the 3D overload translates the transform, and the rotation overloads
 * either write a Quaternion to a Rigidbody or set the transform's Euler angles.
 */
using UnityEngine;

/// <summary>
/// キャラクターを移動させるクラス
/// </summary>
public class CharactorMoving : MonoBehaviour
{
    /// <summary>
    /// キャラクターを座標移動させる
    /// </summary>
    public void CharactorMove(float x, float y, float speed)
    {
        var mp = GetComponent<Rigidbody2D>();
        mp.velocity = new Vector2(x * speed, y * speed);
    }

    public void CharactorMove(float x, float y, float z, float speed)
    {
        transform.Translate(x * speed, y * speed, z * speed);
    }

    public void CharactorRotation(float x, float y, float z, float w,float speed)
    {
        var mp = GetComponent<Rigidbody>();
        mp.rotation = new Quaternion(x*speed,y*speed,z*speed,w*speed);
    }
    public void CharactorRotation(float x, float y, float z, float speed)
    {
        transform.eulerAngles = new Vector3(x*speed,y*speed,z*speed);
    }
}
