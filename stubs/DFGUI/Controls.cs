// Small working replacement for the Daikon Forge GUI (outside code): the controls, with the members the
// scripts call. A click is the host calling the script's handler, as the GUI's event bindings do.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour {
	public bool IsVisible = true;
}

public class dfMouseEventArgs { }

public class dfFont {
	public int FontSize;
}

public class dfLabel : dfControl {
	public string Text = "";
	public dfFont Font = new dfFont ();
}

public class dfButton : dfControl {
	public string BackgroundSprite;
}

public class dfSprite : dfControl {
	float opacity = 1;
	public string SpriteName;
	/// <summary>From 0 to 1.</summary>
	public float Opacity { get { return opacity; } set { opacity = Math.Clamp (value, 0, 1); } }
}

public class dfProgressBar : dfControl {
	float value;
	/// <summary>From 0 to 1.</summary>
	public float Value { get { return value; } set { this.value = Math.Clamp (value, 0, 1); } }
}

public class dfCoverflow : MonoBehaviour {
	public int selectedIndex;
}
