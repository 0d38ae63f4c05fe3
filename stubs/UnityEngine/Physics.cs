// Stand-in for the Unity engine's 2D physics: bodies keep a velocity that forces change and each
// frame applies. There is no collision detection: the host reports contacts with Host.Touch.
namespace UnityEngine
{
    public enum RigidbodyConstraints2D { None = 0, FreezePosition = 3 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public RigidbodyConstraints2D constraints;

        public void AddForce(Vector2 force) { velocity += force * Time.deltaTime; }
        public void AddTorque(float torque) { angularVelocity += torque * Time.deltaTime; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }

        public GameObject gameObject { get; private set; }
    }
}
