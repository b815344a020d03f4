/*
 * Runs a spin-the-wheel question board in Unity's immediate-mode GUI. Start launches muat_data,
 * which fills daftar_quest from an XML resource and keeps each quest's shuffled question order in
 * PlayerPrefs. fase drives the loop: Play spins the wheel ("pilih nomer"), tapping a numbered tile
 * calls set_display and shows a question ("set jawaban"), and the answer button shows its answer
 * ("acak"). Update animates the spin (sd) and the page slide (geser) over time, and OnGUI draws
 * from those values each frame. A splash screen blocks input and drawing for the first five
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Xml;

[System.Serializable]
public class roller_dice : MonoBehaviour {
	public int id;

	public Texture2D bg;
	public Texture2D rolet;
	public Texture2D texpink;
	public Texture2D hitam;

	public Texture2D[] nomer;
	public Texture2D[] nomer_grey;

	public Texture2D tb_prev;
	public Texture2D tb_next;
	public Texture2D tb_play;
	public Texture2D tb_jawaban;

	public GUISkin tombol_play;
	public GUISkin tombol_help;

	public Texture2D splash;

	public Texture2D[] bunga;

	public GUISkin tombol_next;
	public GUISkin tombol_back;
	public GUISkin tombol_gaib;

	public GUISkin skin_gaib;
	public GUISkin skin_judul;
	public GUISkin skin_quest;
	public GUISkin skin_fase;
	public GUISkin skin_jawaban;

	/// <summary>
	/// Wheel angle in radians. Each spin step adds π/6, so a spin that ends leaves it a whole
	/// number of 30° segments past last_sd.
	/// </summary>
	public float sd;
	public float last_sd;
	public int sedang_acak = 0;
	public float n_acak = 0;
	public float t_acak = 0;
	float skala = 1;

	public AudioSource speaker;
	public AudioSource speaker_loop;
	public AudioSource speaker_fx;

	/// <summary>
	/// Horizontal page offset in page widths, clamped to [-2, 2]. A whole value g centres tile page
	/// 2 - g.
	/// </summary>
	public float geser = 0;
	public float acu_geser = 0;
	public bool sedang_geser = false;
	public float t_maju = 0;
	public float t_mundur = 0;
	public float speed_geser = 1.5f;

	public int total_quest = 0;

	public quest[] daftar_quest;

	public int display = -1;

	public string fase = "acak";

	public AudioClip cklik;
	public AudioClip cklik2;
	public AudioClip sret;
	public AudioClip bel;
	
	float t_splash = 5;

	public void Start () {		
		StartCoroutine(muat_data());
	}
	
	public IEnumerator muat_data () {
		// The root's first child holds one node per quest. Each quest node carries "nama" and
		// "step" attributes, and its children carry "soal" and "jawaban".
		TextAsset xml_data = Resources.Load("board_game") as TextAsset;
		XmlDocument XMLfile = new XmlDocument();
		XMLfile.XmlResolver = null;
		XMLfile.LoadXml(xml_data.text);
		
		XmlNode data_quest = XMLfile.FirstChild;
		XmlNodeList elements_quest = data_quest.ChildNodes;
		total_quest = elements_quest.Count;
		daftar_quest = new quest[total_quest];
		
		int i;
		int j;
		int k;
		
		for(i = 0; i < total_quest; i++) {
			daftar_quest[i] = new quest();
			XmlNodeList elements_soal = elements_quest[i].ChildNodes;
			int total_soal = elements_soal.Count;
			
			print("judul = "+elements_quest[i].Attributes.GetNamedItem("nama").Value);
			daftar_quest[i].step = int.Parse(elements_quest[i].Attributes.GetNamedItem("step").Value);  
			daftar_quest[i].judul = elements_quest[i].Attributes.GetNamedItem("nama").Value;
			daftar_quest[i].soal = new string[total_soal];
			daftar_quest[i].jawaban = new string[total_soal];
			daftar_quest[i].acak = new int[total_soal];
			daftar_quest[i].jenis = 0;
			
			for(j = 0; j < total_soal; j++) {
				daftar_quest[i].soal[j] = elements_soal[j].Attributes.GetNamedItem("soal").Value; 
				daftar_quest[i].jawaban[j] = elements_soal[j].Attributes.GetNamedItem("jawaban").Value; 
				// acak starts as the identity order 0..n-1, so its entries index soal and jawaban.
				daftar_quest[i].acak[j] = j;
				
				print("data "+i+" - "+j+"  "+daftar_quest[i].soal[j]);
			}
			
			// acak
			if(PlayerPrefs.HasKey("deret_acak_" + i + "_0")) {
				// A saved order for this quest is reused, so the question sequence survives
				// restarts. Slot 0 acts as the marker that an order exists.
				for(k = 0; k < daftar_quest[i].acak.Length; k++) {
					daftar_quest[i].acak[k] = PlayerPrefs.GetInt("deret_acak_" + i + "_" + k, k);				
				}
			} else {
				// This is the first run for this quest, so it shuffles once and stores every slot.
				daftar_quest[i].acak = shuffle((UnityScript.Lang.Array)daftar_quest[i].acak).ToBuiltin(typeof(int)) as int[];
				for(k = 0; k < daftar_quest[i].acak.Length; k++) {
					PlayerPrefs.SetInt("deret_acak_" + i + "_" + k, daftar_quest[i].acak[k]);				
					PlayerPrefs.Save();
				}
			}
			
			// This is the cursor into acak. It defaults to 0 when no value is stored.
			daftar_quest[i].pos_acak = PlayerPrefs.GetInt("pos_acak_" + i);		
			// One quest is built per 0.1 s, so daftar_quest fills over several frames.
			yield return new WaitForSeconds(0.1f);		
		}
		yield break;
	}
	
	public UnityScript.Lang.Array shuffle( UnityScript.Lang.Array array ){
        int i = array.length, j = 0, temp;
		while(i != 0) {
			Random.seed = System.DateTime.Now.Millisecond;
			// The int overload of Random.Range returns 0..99 and the product uses integer
			// division, so j lies in 0..i-1 before the decrement. For example, i=3 and r=50 give
			// 150/100 = 1, and indices 2 and 1 are then swapped.
			j = (int)Mathf.Floor(Random.Range(0,100) * i/100);
			i--;
            temp = (int)array[i];
			array[i] = array[j]; 
			array[j] = temp;
		}
		return array;
    }
	
	public void set_display( int apa) {
		print("apa = "+apa);
		
		display = apa;
		
		// belum_acak is set for every quest when a spin finishes, so the cursor moves at most once
		// per spin. Repeat taps only reshow the same question.
		if(daftar_quest[display].belum_acak) {
			// geser posisi ke kanan
			int e = daftar_quest[display].pos_acak + 1;
			// The cursor wraps: with 4 questions, position 3 advances to 0. It is persisted
			// immediately.
			if(e >= daftar_quest[display].acak.Length ) {
				e = 0;
			}
			daftar_quest[display].pos_acak = e;
			PlayerPrefs.SetInt("pos_acak_" + display, e);
			PlayerPrefs.Save();
			daftar_quest[display].belum_acak = false;
		}
		
		fase = "set jawaban";
		
		speaker_fx.PlayOneShot(bel);
	}
	
	public void set_swipe ( int apa ) {
		if(apa == 2)
			set_geser("mundur");

		if(apa == 3)
			set_geser("maju");
	}

	public void OnGUI() {
		float maxw = Screen.width;
		float maxh = Screen.height;
		// The layout is authored on a 720×1280 canvas. It is scaled by screen height and centred
		// horizontally. For example, a 1920×1080 screen gives cusc 0.84375, a canvas width of
		// 607.5 and cusp 656.25.
		float cusc = maxh/1280;
		float cusp = (maxw - 720 * cusc)/2;
		float cuspy = (maxh - 1280 * cusc)/2;
		
		Rect r = new Rect(0,0,1,1);
		
		if(t_splash > 0) {
			r.x = cusp;
			r.y = cuspy;
			r.width = 720 * cusc;
			r.height = 1280 * cusc;
			GUI.DrawTexture(r,splash,ScaleMode.StretchToFill, true, 10);
			
			return;
		}
		
		float roletsize = 524 * cusc;
		float roletsizey = 524 * cusc;
		float rotx = cusp + 208 * cusc;
		float roty = cuspy + 1348 * cusc;
		
		float keliling = 185 * cusc;
		float bsp = 90 * cusc; 
		float bsp2 = 90 * cusc; 
		
		GUI.DrawTexture(new Rect(0,0,maxw,maxh),texpink,ScaleMode.StretchToFill, true, 0);
		
		Matrix4x4 matrixBackup = GUI.matrix;
		// The wheel is rotated about its pivot by sd in degrees plus 15, and the matrix is
		// restored before the flowers are drawn.
		float deg = 15 + sd * 180/Mathf.PI;
		GUIUtility.RotateAroundPivot(deg, new Vector2(rotx,roty));
		
		GUI.DrawTexture(new Rect(rotx-roletsize/2,roty-roletsizey/2,roletsize,roletsizey),rolet,ScaleMode.StretchToFill, true, 0);
		GUI.matrix = matrixBackup;
		for(int i = 0; i < 12; i++) {
			float sds = sd + 0.2617994f;
			// The 12 flowers sit 0.5235988 rad (30°) apart on a circle of radius keliling, which
			// is 12 × 30° = 360°. They are placed by sin/cos instead of the rotated matrix, so
			// they orbit with sd while staying upright.
			float kelilingx = rotx - keliling * Mathf.Sin(sds + i*0.5235988f + 0.2617994f) - bsp/2;
			float kelilingy = roty + keliling * Mathf.Cos(sds + i*0.5235988f + 0.2617994f) - bsp2/2;
			
			GUI.DrawTexture(new Rect(kelilingx,kelilingy,bsp,bsp2),bunga[i],ScaleMode.StretchToFill, true, 0);
		}	
		
		r.x = cusp;
		r.y = cuspy;
		r.width = 720 * cusc;
		r.height = 1280 * cusc;
		GUI.DrawTexture(r,bg,ScaleMode.StretchToFill, true, 10);
		
		// nomer
		float marginnomer = 64.3f * cusc;
		float posnomer = 600 * cusc;
		float nomerwidth = 200 * cusc;
		float nomerheight = 200 * cusc;
		float bs_p = 720 * cusc;
		
		for(int h = 0; h < 5; h++)
		for(int h2 = 0; h2 < 2; h2++)
		for(int h3 = 0; h3 < 3; h3++) {
			// The loops produce 5 pages of 2 rows × 3 columns, numbered consecutively. For
			// example, page 1, row 1, column 2 gives 6+3+2 = 11.
			int pos = h * 6 + (h2*3)+ h3;
			// Textures are read at pos+1, which leaves index 0 of nomer unused. Slots without a
			// texture are skipped.
			if(pos >= nomer.Length - 1) continue;
			float pox = h3;
			float poy = h2;
			float bsgeserx = geser * bs_p;
			
			// (h-2) centres page 2 at geser 0. Adding geser × page width slides all pages
			// together.
			r.x = (h-2)*bs_p + cusp + bsgeserx + marginnomer + pox * (nomerheight + 0);
			r.y = cuspy + posnomer + poy * (nomerheight + 30 * cusc);
			r.width = nomerwidth;
			r.height = nomerwidth * 185/165;
			if(fase == "pilih nomer") {
				GUI.DrawTexture(r,nomer[pos+1],ScaleMode.StretchToFill, true, 10);
			} else {
				if(pos == display) {
					GUI.DrawTexture(r,nomer[pos+1],ScaleMode.StretchToFill, true, 10);
				} else {
					GUI.DrawTexture(r,nomer_grey[pos+1],ScaleMode.StretchToFill, true, 10);
				}
			}
			// Tiles respond only after a spin or while a question is shown.
			if(fase == "pilih nomer" || fase == "set jawaban") {
				GUI.skin = skin_gaib;
				if(GUI.Button(r,string.Empty)) {
					set_display(pos);
				}		
			}
		}
		
		// Opaque bars over both side margins hide the neighbouring pages that extend past the
		// canvas.
		r.x = 0;
		r.y = 0;
		r.width = cusp;
		r.height = maxh;
		GUI.DrawTexture(r,hitam,ScaleMode.StretchToFill, true, 10);
		
		r.x = cusp + 720 * cusc;
		r.y = 0;
		r.width = cusp;
		r.height = maxh;
		GUI.DrawTexture(r,hitam,ScaleMode.StretchToFill, true, 10);
		
		// Each arrow is hidden at the end of the range it would push geser past. "mundur" raises
		// geser and "maju" lowers it.
		if(geser <= 1) {
			r.x = cusp;
			r.y = cuspy + 707 * cusc;
			r.width = 56 * cusc;
			r.height = 119 * cusc;
			GUI.DrawTexture(r,tb_prev,ScaleMode.StretchToFill, true, 10);
			GUI.skin = skin_gaib;
			if(GUI.Button(r,string.Empty)) {
				speaker_fx.PlayOneShot(sret);
				set_geser("mundur");
			}	
		}
		
		if(geser >= -1) {
			r.x = cusp + (720 - 54) * cusc;
			r.y = cuspy + 707 * cusc;
			r.width = 56 * cusc;
			r.height = 119 * cusc;
			GUI.DrawTexture(r,tb_next,ScaleMode.StretchToFill, true, 10);
			GUI.skin = skin_gaib;
			if(GUI.Button(r,string.Empty)) {
				speaker_fx.PlayOneShot(sret);
				set_geser("maju");
			}
		}
		
		if(fase == "set jawaban") {
			r.x = cusp +  398 * cusc;
			r.y = cuspy + 1119 * cusc;
			r.width = 310 * cusc;
			r.height = 142 * cusc;
			GUI.DrawTexture(r,tb_jawaban,ScaleMode.StretchToFill, true, 10);
			GUI.skin = skin_gaib;
			if(GUI.Button(r,string.Empty)) {
				fase = "acak";
				speaker_fx.PlayOneShot(cklik);
			}			
		} else {
			r.x = cusp +  398 * cusc;
			r.y = cuspy + 1119 * cusc;
			r.width = 310 * cusc;
			r.height = 142 * cusc;
			GUI.DrawTexture(r,tb_play,ScaleMode.StretchToFill, true, 10);
			GUI.skin = skin_gaib;
			// A press is ignored while a spin is running.
			if(GUI.Button(r,string.Empty) && sedang_acak == 0) {
				sedang_acak = 1;
				
				float putusin = Random.Range(0,6);
				// The int overloads make Random.Range(1,2) always 1 and putusin 0..5. That gives
				// 6–11 steps of 0.2 s each. For example, putusin 3 gives 9 steps: 1.8 s and 9·π/6
				// of rotation.
				n_acak = Random.Range(1,2) * 6 + putusin;
				t_acak = 0;
				last_sd = sd;
				speaker_fx.PlayOneShot(cklik2);
				speaker_loop.Play();
			}
		}
		
		// ganti judul
		if(display > -1) {
			if(fase != "pilih nomer") {
				GUI.skin = skin_judul;
				// The size is written onto the shared skin object each frame, scaled with cusc.
				GUI.skin.label.fontSize = (int)(38 * cusc);
				r.x = cusp + 30 * cusc;
				r.y = cuspy + 170 * cusc;
				r.width = 660 * cusc;
				r.height = 50 * cusc;
				GUI.Label(r,daftar_quest[display].step+". "+daftar_quest[display].judul);
			}
			
			if(fase == "acak") {
				GUI.skin = skin_fase;
				GUI.skin.label.fontSize = (int)(50 * cusc);
				r.x = cusp + 60 * cusc;
				r.y = cuspy + 210 * cusc;
				r.width = 600 * cusc;
				r.height = 70 * cusc;
				
				// pos_acak indexes the shuffled order, so the answer shown matches the question
				// shown under "set jawaban".
				int pos = daftar_quest[display].acak[daftar_quest[display].pos_acak];
				GUI.Label(r,"jawaban :");
				
				GUI.skin = skin_quest;
				GUI.skin.label.fontSize = (int)(48 * cusc);
				r.width = 660 * cusc;
				r.height = 250 * cusc;
				r.x = (maxw - r.width)/2 ;
				r.y = cuspy + 290 * cusc;
				
				GUI.Label(r,daftar_quest[display].jawaban[pos]);
			} else if(fase == "set jawaban") {
				GUI.skin = skin_jawaban;
				GUI.skin.label.fontSize = (int)(50 * cusc);
				r.x = cusp + 60 * cusc;
				r.y = cuspy + 210 * cusc;
				r.width = 600 * cusc;
				r.height = 70 * cusc;
				
				int pos = daftar_quest[display].acak[daftar_quest[display].pos_acak];
				GUI.Label(r,"pertanyaan :");				
				
				GUI.skin = skin_quest;
				GUI.skin.label.fontSize = (int)(48 * cusc);
				r.width = 660 * cusc;
				r.height = 250 * cusc;
				r.x = (maxw - r.width)/2 ;
				r.y = cuspy + 290 * cusc;
				
				GUI.Label(r,daftar_quest[display].soal[pos]);
			}
		}
	}

	public void set_geser(string apa) {
		// A slide request made while one is in progress is dropped.
		if(sedang_geser) return;
		
		// Rounding makes each slide start from a whole page and end exactly one page away.
		acu_geser = Mathf.Round(geser);
		sedang_geser = true;
		
		// A tiny nonzero start lets Update's > 0 test pick the timer up. Here "mundur" arms
		// t_maju, which raises geser.
		if(apa == "mundur")
			t_maju = 0.0001f;
		else
			t_mundur = 0.0001f;
	}

	public void Update () {		
		if(t_splash > 0) {
			t_splash -= Time.deltaTime;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		
		if(sedang_acak != 0) {
			float bk = 0.2f;
			t_acak += Time.deltaTime;
			// Clamping t_acak before sd is computed makes the wheel stop exactly n_acak segments
			// past last_sd. Finishing flags every quest so its next selection advances its cursor.
			if(t_acak >= n_acak * bk) {
				fase = "pilih nomer";
				t_acak = n_acak * bk;
				sedang_acak = 0;
				speaker_loop.Stop();
				speaker.Play();
				
				for(int i = 0; i < daftar_quest.Length; i++) { 
					daftar_quest[i].belum_acak = true;
				}
			}		
			sd = last_sd + t_acak/bk * Mathf.PI/6;		
		}

		if(sedang_geser) {
			if(t_maju > 0) {
				// At speed_geser 1.5 a slide takes about 0.67 s. Reaching 1 snaps geser to the
				// whole page and ends the slide.
				t_maju += Time.deltaTime * speed_geser;
			
				if(t_maju >= 1) {
					t_maju = 0;
					t_mundur = 0;
					geser = acu_geser + 1;
					sedang_geser = false;
					
				} else {
					geser = acu_geser + t_maju;
				}
				
				if(geser > 2) geser = 2;
				
			} else if(t_mundur > 0) {
				t_mundur += Time.deltaTime * speed_geser;

				if(t_mundur >= 1) { 
					t_maju = 0;
					t_mundur = 0;				
					geser = acu_geser - 1;
					sedang_geser = false;

				} else {
					geser = acu_geser - t_mundur;
				}
				
				if(geser < -2) geser = -2;				
			} 			
		}		
	}
}
