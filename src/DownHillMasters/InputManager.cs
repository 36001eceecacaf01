/*
 * Keeps one scene-persistent object that watches the Escape key every frame and runs a static
 * callback once per press. Instance creates the object on first use. Init_ESCAction stores the
 * callback, and it must run before Escape is first pressed because Update invokes the callback
 * directly.
 */
namespace DownHillMasters
{
    using UnityEngine;
    using UnityEngine.UI;

    public class InputManager : MonoBehaviour
    {
        private static InputManager instance;

        public static InputManager.EventDelegate escClickAction;

        public static InputManager.EventDelegate<bool> joyStickButton;

        public static InputManager.EventDelegate<float> analogStickInput;

        private bool esc;

        public delegate void EventDelegate();
        public delegate void EventDelegate<T>(T value);

        public static InputManager Instance()
        {
            if (instance == null)
            {
                // A new, empty GameObject gets the component and is stored as the shared instance.
                instance = new GameObject().AddComponent<InputManager>();
                DontDestroyOnLoad(instance.gameObject);
                instance.gameObject.name = "InputManager";
            }

            return instance;
        }

        public void Init_ESCAction(System.Action newEscAction)
        {
            // Wraps the Action and replaces any callback set earlier.
            escClickAction = new InputManager.EventDelegate(newEscAction);
        }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        void Update()
        {
            // The esc latch lets one press fire the callback only once.
            if(!esc && Input.GetKeyDown(KeyCode.Escape))
            {
                esc = true;
                escClickAction();
            }
     
            // Releasing the key clears the latch, arming the next press.
            if(Input.GetKeyUp(KeyCode.Escape))
            {
                esc = false;
            }
        }
    }
}
