/*
 * Drives the three screens through the program's own Build and Run, then checks their fields, the
 * last frame's labels, PlayerPrefs and the quit and level requests. Every test begins with
 * Play.Start, which resets the static engine state; that shared state is why parallel runs are
 * off. Clicks are measured from the top-left of a 720 by 1280 screen.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// The screen as the start builds it, on an empty scene with a fresh PlayerPrefs file.
	public static T Start<T>(string screen, string prefsFile = null) where T : MonoBehaviour
	{
		// GetTempFileName makes an empty file, so prefs start empty; passing a file lets a later
		// start read what was saved.
		Host.Reset(prefsFile ?? Path.GetTempFileName());
		return (T)Screens.Build(screen);
	}

	public static void Run(params string[] commands)
	{
		// The command is the assertion's message, which names any command that Run rejects.
		foreach (string command in commands)
			Assert.True(Screens.Run(command), command);
	}
}

public class AcakTests
{
	[Fact]
	public void A_click_spins_the_wheel_six_to_eleven_segments_and_a_click_while_it_turns_changes_nothing()
	{
		acak wheel = Play.Start<acak>("acak");
		Play.Run("wait 0.1");
		float before = wheel.sd;
		Play.Run("click 200 570");
		Assert.Equal(1, wheel.sedang_acak);
		float segments = wheel.n_acak;
		// 25 frames later, a second click must leave n_acak and last_sd as they were.
		Play.Run("wait 0.5", "click 200 570");
		Assert.Equal(segments, wheel.n_acak);
		Assert.Equal(before, wheel.last_sd);
		Play.Run("wait 3");
		Assert.Equal(0, wheel.sedang_acak);
		// The change in sd over pi / 6 must lie in 6 to 11, allowing for float error, and be whole
		// to three decimals.
		float turned = (wheel.sd - before) / (3.1415927f / 6);
		Assert.InRange(turned, 5.999f, 11.001f);
		Assert.Equal(System.Math.Round(turned), turned, 3);
	}

	[Fact]
	public void Escape_quits_acak_and_roller_dice_once_its_splash_is_over()
	{
		Play.Start<acak>("acak");
		Play.Run("key escape");
		Assert.True(Host.QuitAsked);

		Play.Start<roller_dice>("roller_dice");
		// Escape after one second is not taken; after six seconds in all, it is.
		Play.Run("wait 1", "key escape");
		Assert.False(Host.QuitAsked);
		Play.Run("wait 5", "key escape");
		Assert.True(Host.QuitAsked);
	}
}

public class RollerDiceTests
{
	[Fact]
	public void Loading_reads_the_cards_and_keeps_each_cards_shuffled_order()
	{
		string prefs = Path.GetTempFileName();
		roller_dice game = Play.Start<roller_dice>("roller_dice", prefs);
		Play.Run("wait 0.1");
		Assert.Equal(30, game.total_quest);
		Assert.Equal(Enumerable.Range(1, 30), game.daftar_quest.Select(q => q.step));
		quest card = game.daftar_quest[12];
		Assert.Equal("Minuman", card.judul);
		Assert.Equal(new[] { "Minuman dari daun yang diseduh air panas?", "Minuman putih dari sapi?" }, card.soal);
		Assert.Equal(new[] { "Teh", "Susu" }, card.jawaban);
		for (int i = 0; i < 30; i++) {
			Assert.Equal(new[] { 0, 1 }, game.daftar_quest[i].acak.OrderBy(k => k));
			for (int k = 0; k < 2; k++)
				Assert.Equal(game.daftar_quest[i].acak[k], PlayerPrefs.GetInt("deret_acak_" + i + "_" + k));
		}
		int[][] orders = game.daftar_quest.Select(q => q.acak).ToArray();
		// Card 0's saved order turned round, so that a second shuffle could not pass for reading it.
		PlayerPrefs.SetInt("deret_acak_0_0", orders[0][1]);
		PlayerPrefs.SetInt("deret_acak_0_1", orders[0][0]);
		// Save writes every value in memory, the game's included, so the second start reads them
		// from this file.
		PlayerPrefs.Save();

		game = Play.Start<roller_dice>("roller_dice", prefs);
		Play.Run("wait 0.1");
		// Card 0 comes back reversed, which shows the orders are read back, and the other 29 cards
		// come back unchanged.
		Assert.Equal(orders[0].Reverse(), game.daftar_quest[0].acak);
		Assert.Equal(orders.Skip(1), game.daftar_quest.Skip(1).Select(q => q.acak));
	}

	[Fact]
	public void A_turn_shows_the_picked_cards_question_then_its_answer_and_the_next_item_after_each_spin()
	{
		string prefs = Path.GetTempFileName();
		roller_dice game = Play.Start<roller_dice>("roller_dice", prefs);
		Play.Run("wait 6");
		string[] shown = new string[3];
		for (int turn = 0; turn < 3; turn++) {
			// Each turn, a click at 550, 1190 and three seconds bring fase to pilih nomer; a tap
			// at 160, 700 then shows card 13.
			Play.Run("click 550 1190", "wait 3");
			Assert.Equal("pilih nomer", game.fase);
			Play.Run("click 160 700");
			Assert.Equal(new[] { "13. Minuman", "pertanyaan :" }, Host.Labels.Take(2));
			shown[turn] = Host.Labels[2];
			Play.Run("click 160 700");
			Assert.Equal(shown[turn], Host.Labels[2]);
			Play.Run("click 550 1190");
			string answer = shown[turn] == "Minuman putih dari sapi?" ? "Susu" : "Teh";
			// The answer is the one paired with the question shown, and pos_acak for index 12 must
			// be saved under pos_acak_12.
			Assert.Equal(new[] { "13. Minuman", "jawaban :", answer }, Host.Labels);
			Assert.Equal(game.daftar_quest[12].pos_acak, PlayerPrefs.GetInt("pos_acak_12", -1));
		}
		// The three turns must show one question, then the other, then the first again.
		Assert.NotEqual(shown[0], shown[1]);
		Assert.Equal(shown[0], shown[2]);
	}

	[Fact]
	public void The_arrows_page_one_page_a_slide_up_to_two_either_way_and_ignore_a_press_mid_slide()
	{
		roller_dice game = Play.Start<roller_dice>("roller_dice");
		// A second press 20 frames into a slide is ignored, so two presses move geser by only 1.
		Play.Run("wait 6", "click 690 760", "wait 0.4", "click 690 760", "wait 1");
		Assert.Equal(-1, game.geser);
		Play.Run("click 690 760", "wait 1", "click 690 760", "wait 1");
		Assert.Equal(-2, game.geser);
		// From -2, four of these five presses reach 2 and the fifth is held there.
		for (int i = 0; i < 5; i++)
			Play.Run("click 30 760", "wait 1");
		Assert.Equal(2, game.geser);
	}

	[Fact]
	public void A_swipe_right_then_left_pages_back_and_forward_no_further_than_two_and_a_swipe_up_or_down_does_not()
	{
		roller_dice game = Play.Start<roller_dice>("roller_dice");
		Play.Run("wait 6", "swipe 200 0", "wait 1");
		Assert.Equal(1, game.geser);
		// The third rightward swipe is held at 2.
		Play.Run("swipe 200 0", "wait 1", "swipe 200 0", "wait 1");
		Assert.Equal(2, game.geser);
		Play.Run("swipe -200 0", "wait 1");
		Assert.Equal(1, game.geser);
		Play.Run("swipe 0 200", "wait 1", "swipe 0 -200", "wait 1");
		Assert.Equal(1, game.geser);
	}
}

public class ScriptQuestionTests
{
	[Fact]
	public void A_tap_on_a_row_opens_that_player_and_after_a_drag_up_a_later_one()
	{
		script_question club = Play.Start<script_question>("script_question");
		Play.Run("wait 1");
		Assert.Equal(18, club.daftar_pemain.Length);
		Assert.Equal("Surya Darma", club.daftar_pemain[17].nama);
		Play.Run("click 300 330", "wait 2");
		Assert.Equal(new[] {
			"TTL :", "JAKARTA, 3 MEI 1988", "POSISI :", "PENJAGA GAWANG", "TINGGI/BERAT :", "188 CM / 82 KG",
			"TAHUN BERGABUNG :", "2010", "TOTAL GOL :", "0",
			"Kiper utama yang tenang di bawah mistar. Pandai membaca arah tendangan penalti."
		}, Host.Labels);

		Play.Start<script_question>("script_question");
		// After a swipe of 300 in y, the same tap opens a different player.
		Play.Run("wait 1", "swipe 0 300", "click 300 330", "wait 2");
		Assert.Equal("BANDUNG, 12 JANUARI 1989", Host.Labels[1]);
	}

	[Fact]
	public void Next_and_previous_slide_to_the_adjacent_player_with_no_previous_on_the_first_nor_next_on_the_last()
	{
		Play.Start<script_question>("script_question");
		Play.Run("wait 1", "click 300 330", "wait 2", "click 50 380", "wait 1");
		Assert.Equal("JAKARTA, 3 MEI 1988", Host.Labels[1]);
		Play.Run("click 670 380", "wait 1");
		Assert.Equal("YOGYAKARTA, 9 JUNI 1990", Host.Labels[1]);
		Play.Run("click 50 380", "wait 1");
		Assert.Equal("JAKARTA, 3 MEI 1988", Host.Labels[1]);

		Play.Start<script_question>("script_question");
		// After the swipe, the row at y 1100 opens the player on which next, at 670, 380, changes
		// nothing.
		Play.Run("wait 1", "swipe 0 300", "click 300 1100", "wait 2");
		Assert.Equal("KEDIRI, 29 JUNI 1994", Host.Labels[1]);
		Play.Run("click 670 380", "wait 1");
		Assert.Equal("KEDIRI, 29 JUNI 1994", Host.Labels[1]);
	}

	[Fact]
	public void Back_and_escape_return_to_the_list_even_mid_slide_and_the_lists_back_asks_for_the_opening_menu()
	{
		Play.Start<script_question>("script_question");
		Play.Run("wait 1", "click 300 330", "wait 2", "click 100 1220", "wait 1");
		Assert.Empty(Host.Labels);
		Play.Run("click 300 330", "wait 2", "key escape", "wait 1");
		Assert.Empty(Host.Labels);
		// Back tapped after a slide to the next player is halfway.
		Play.Run("click 300 330", "wait 2", "click 670 380", "wait 0.3", "click 100 1220", "wait 1");
		Assert.Empty(Host.Labels);
		// Play.Start reset LevelAsked, so only the list's own button at 360, 1200 may set it.
		Assert.Null(Host.LevelAsked);
		Play.Run("click 360 1200", "wait 1");
		Assert.Equal("opening menu", Host.LevelAsked);
	}
}
