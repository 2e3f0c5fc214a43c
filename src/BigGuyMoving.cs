using UnityEngine;
using UnityEngine.AI;

//summerry
// Drag and drop this script to the big guy and add animator then you can use the funciton
//summery

[RequireComponent(typeof(NavMeshAgent), typeof(Animator))]
public class BigGuyMoving : MonoBehaviour
{
    [SerializeField, HideInInspector] NavMeshAgent agent;
    [SerializeField, HideInInspector] Animator animator;


    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Squared speed: 2 m/s gives 4, so Animator thresholds use squared units.
        animator.SetFloat("Speed", agent.velocity.sqrMagnitude);
    }
}
