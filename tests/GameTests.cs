/*
 * Each test starts its own Game, answers prompts in the order the game shows them and waits for
 * the text that should follow, so a wrong branch fails as a timeout in Expect.
 */
using System.Threading.Tasks;
using Xunit;

namespace Word_Game.Tests
{
    // One class a job, so that xUnit plays them side by side.
    public class IntroductionTests
    {
        [Fact]
        public async Task Island_prompt_takes_only_1_or_2_and_Escape_on_arrival_ends_the_game()
        {
            using var game = new Game();
            await game.Answer(Game.Name, "Anne");
            await game.Expect("rise above them all, Anne");
            // Each rejected entry must bring the island prompt back, because every Answer waits
            // for a fresh copy of the prompt after the last match.
            foreach (var other in new[] { "abc", "3", "" })
                await game.Answer(Game.Island, other);
            // Choice 2 returns to the start, so the name prompt is asked again before choice 1 is
            // tried.
            await game.Answer(Game.Island, "2");
            await game.Expect("Welcome to the Sea of the Kings.");
            await game.Answer(Game.Name, "Mary");
            await game.Answer(Game.Island, "1");
            await game.Expect("Welcome to Water Island.");
            await game.Expect("Press 'Enter' to continue.");
            // Escape at the arrival prompt ends the game, and the test requires exit code 0 within
            // ExitCode's default timeout.
            game.Send(Game.Escape);
            Assert.Equal(0, await game.ExitCode());
        }
    }

    public class SecurityDialogueTests
    {
        [Fact]
        public async Task Other_keys_are_ignored_and_Escape_starts_over()
        {
            using var game = new Game();
            await game.ReachGate("Anne");
            // The x must change nothing; only the Escape is expected to restart at the welcome and
            // name prompts.
            game.Send("x" + Game.Escape);
            await game.Expect("Welcome to the Sea of the Kings.");
            await game.Expect(Game.Name);
        }
    }

    public class WrongSumTests
    {
        [Fact]
        public async Task A_wrong_answer_ends_sad_and_starts_over()
        {
            using var game = new Game();
            await game.ReachGate("Anne");
            game.Send(Game.Enter);
            // The leading space makes this answer count as wrong, though 73 alone is accepted in
            // RightSumTests.
            await game.Answer(Game.AnswerPrompt, " 73");
            await game.Expect("You cannot enter this island LEAVE!");
            await game.Expect("The crew leaves the Island feeling sad and guilty.");
            await game.Expect("THE END..");
            await game.Expect("Welcome to the Sea of the Kings.");
        }
    }

    public class RightSumTests
    {
        [Fact]
        public Task The_right_answer_leads_to_Sally_and_each_choice_to_its_ending() => Task.WhenAll(
            Play("1", "Sorry girl, I got my own crew to feed.", "The fish girl dies from stravation.",
                "The crew leaves the Island feeling sad and guilty."),
            Play("2", "Sure girl, Here you go", "The fish girl dies from stravation.",
                "The crew leaves the Island feeling sad and guilty."),
            Play("3", "Wanna join my crew?", "She has a new family that will accept her.",
                "The crew leaves the Island feeling happy and joyful", "THE END...",
                "Welcome to the Sea of the Kings."));

        static async Task Play(string choice, params string[] story)
        {
            const string ChoicePrompt = "Please put the number: ";
            using var game = new Game();
            await game.ReachGate("Anne");
            game.Send(Game.Enter);
            await game.Answer(Game.AnswerPrompt, "73");
            await game.Expect("You are correct!");
            await game.Expect("Press enter to continue...");
            game.Send(Game.Escape);
            // The pause lets the game take Escape as a key of its own before Enter follows.
            await Task.Delay(1000);
            game.Send(Game.Enter);
            await game.Expect("Let's go to the food place!");
            // 4 is not among the choices, so the prompt must appear again before the real choice
            // is sent.
            await game.Answer(ChoicePrompt, "4");
            await game.Answer(ChoicePrompt, choice);
            foreach (var text in story)
                await game.Expect(text);
        }
    }
}
