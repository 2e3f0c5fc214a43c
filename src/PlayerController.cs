using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float movespeed = 2f;
    public float runSpeed = 4f;
    public float mouseSensitivity = 2f;

    CharacterController controller;

    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    /// <summary>
    /// Walks on the Horizontal and Vertical axes, at runSpeed while Run is held, and turns with
    /// Mouse X.
    /// </summary>
    void Update()
    {
        float speed = movespeed;
        if (Input.GetButton("Run"))
        {
            speed = runSpeed;
        }

        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        controller.Move(transform.TransformDirection(move) * speed * Time.deltaTime);

        transform.Rotate(0, Input.GetAxis("Mouse X") * mouseSensitivity, 0);
    }
}
