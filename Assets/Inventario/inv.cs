using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class inv : MonoBehaviour
{
	public string[] oggetti;
	public int n_ogg;
	public int aperto;
	public Texture imInventary;
	public Texture[] img_list;
	public float w;
	public float h;
	public int premuto;
	public GameObject Scala;
	public GameObject inv_c;
	public int c;
	
	public void Start()
	{
		InvokeRepeating("send_msg", 0, 0.3f);
		inv_c = GameObject.Find("inv_c");
		n_ogg = 0;
		aperto = 0;
		premuto = 0;
		c = 0;
		w = Screen.width;
		h = Screen.height;
		// oggetti needs at least 7 entries from the Inspector, or this loop and the 1-based slots
		// run past its end.
		for (int i = 1; i < 7; ++i) {
			oggetti[i] = "null";
		}
	}
	
	public void addOb(string ob)
	{
		// The count is incremented first, so the first item lands in slot 1 and n_ogg is always
		// the last filled slot.
		n_ogg++;
		oggetti[n_ogg] = ob;
	}
	
	public void clearOb(string ob)
	{
		int s = 0;
		int i = 1;
		while (i < 7) {
			if (oggetti[i] == ob) {
				s = i;
				oggetti[i] = "null";
				Debug.Log("wooo");
				i = 7;
			}
			++i;
		}
		i = 1;
		// Closes the gap: each empty slot pulls the next item down until two empty slots meet,
		// e.g. [A,B,C] minus B leaves [A,C,"null"].
		for (i = 1; i < 7; ++i) {
			if (oggetti[i] == "null") {
				if (i < 6) {
					if (oggetti[i+1] != "null") {
						oggetti[i] = oggetti[i+1];
						oggetti[i+1] = "null";
					}
					else {
						i = 7;
					}
				}
				else {
					i = 7;
				}
			}
		}
		if (s > 0) {
			n_ogg--;
		}
	}
	
	public void Update()
	{
		if (Input.GetKeyDown("i")) {
			print("space key was pressed");
			if (aperto == 0) {
				aperto = 1;
			}
			else {
				aperto = 0;
			}
			premuto = 1;
		}
		else {
			premuto = 0;
		}
	}
	
	public void OnGUI()
	{
		if (aperto == 1) {
			int cont = 0;
			for (int i = 1;i <= 3; ++i) {
				for (int j = 1;j <= 2; ++j) {
					cont++;
					// The cell for row i and column j is slot (i-1)*2+j; with w=1000, the two
					// columns start at x=400 and x=500.
					GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), imInventary);
					if (oggetti[cont] == "Chiave") {
						GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), img_list[0]);
					}
					if (oggetti[cont] == "Scala") {
						GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), img_list[1]);
					}
					if (oggetti[cont] == "Forbici") {
						GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), img_list[2]);
					}
					if (oggetti[cont] == "Toolbox") {
						GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), img_list[3]);
					}
					if (oggetti[cont] == "Jetpack") {
						GUI.DrawTexture(new Rect(w*j/10+w*0.3f, h*i/10+h*0.3f, w*0.1f, h*0.1f), img_list[4]);
					}
					if (Input.GetMouseButtonDown(0)) {
						if (!(Input.mousePosition.x <= w*j/10+w*0.3f)) {
							if (!(Input.mousePosition.x >= w*j/10+w*0.3f+w*0.1f)) {
								// Input.mousePosition counts y from the bottom of the screen and
								// GUI counts from the top, hence h minus y.
								if (!((h-Input.mousePosition.y) <= h*i/10 + h*0.3f)) {
									if (!((h-Input.mousePosition.y) >= h*i/10 + h*0.3f + h*0.1f)) {
										Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(oggetti[cont], " "), cont));
										// OnGUI runs several times per frame, so premuto lets one
										// click act only once.
										if (premuto == 0) {
											if (oggetti[cont] == "Scala") {
												GameObject.Find("Scala lunga").transform.position = new Vector3(-18.11f, 0.7f, 0);
												clearOb("Scala");
											}
											else if (oggetti[cont] == "Forbici") {
												int scissorsX = 31;
												Vector3 oldScissorsPos = GameObject.Find("forbici_evt").transform.position;
												oldScissorsPos.x = scissorsX;
												GameObject.Find("forbici_evt").transform.position = oldScissorsPos;
											}
										}
										premuto = 1;
									}
								}
							}
						}
					}
					else {
						premuto = 0;
					}
				}
			}
		}
	}
	
	public void send_msg()
	{
		inv_c.SendMessage("pass_list", oggetti);
	}
	
}
