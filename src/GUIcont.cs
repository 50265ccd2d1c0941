using UnityEngine;

	/// A Camera FPS Counter.
	///
	/// If this script is attached to a camera it will measure the FPS rate
	/// and display it in the corner of the screen.
	public class GUIcont : MonoBehaviour
	{
		private void Update()
		{
			if (Time.deltaTime == 0) return;
			++fpsFrames;
			this.fpsTimeLeft -= Time.deltaTime;
			// Dividing timeScale by scaled deltaTime gives the real frame rate: timeScale 0.5 with
			// deltaTime 1/120 yields 60.
			this.fpsAccum += Time.timeScale / Time.deltaTime;
			
			// Averages over 0.5 s windows, which is about 30 samples at 60 fps.
			if (fpsTimeLeft <= 0.0f)
			{
				this.fps = fpsAccum / fpsFrames;
				this.fpsTimeLeft = FPS_UPDATE_INTERVAL;
				this.fpsAccum = 0.0f;
				this.fpsFrames = 0;
			}
		}
		private const float FPS_UPDATE_INTERVAL = 0.5f;
		private float fpsAccum = 0;
		private int fpsFrames = 0;
		private float fps = 0;
		private float fpsTimeLeft = FPS_UPDATE_INTERVAL;
		
		private void OnGUI()
		{ 	GUILayout.BeginArea(new Rect(5, 5, 500, 500));
			GUILayout.Label("W: use door / climb\nA/D: movement\nSpace: jump\nMouse1: cast a spell\nScroll: browse spells");
			GUILayout.Label("Esc: Quit");
			GUILayout.Label("FPS: " + fps.ToString("f1"));
			GUILayout.EndArea();
			
			// Pinned 25 pixels above the bottom edge.
			GUILayout.BeginArea(new Rect(5, Screen.height - 25, 500, 500));
			GUILayout.Label("ALPHA BUILD"); 
			GUILayout.EndArea();
		}
	}
