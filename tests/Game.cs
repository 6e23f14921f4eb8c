/*
 * Runs the built game under util-linux script so it has a pseudo-terminal, and a background task
 * copies everything the game prints into a buffer. Tests wait for text in that buffer and type
 * keys. Expect keeps a cursor into the buffer, so waits must follow the order in which the game
 * prints. Dispose kills the whole process tree if the game is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Word_Game.Tests
{
    /// <summary>
    /// Plays the built game as a player does. Console.ReadKey refuses redirected input, so the
    /// game runs under a pseudo-terminal made by util-linux's script.
    /// </summary>
    sealed class Game : IDisposable
    {
        public const string Name = "What would you like to name your character: ";
        public const string Island = "Which Island do you want to travel to: ";
        public const string AnswerPrompt = "Please, put your answer here: ";
        /// <summary>
        /// Enter goes out as a carriage return, as a terminal's Enter key sends it, and Escape goes
        /// out as the single ESC byte.
        /// </summary>
        public const string Enter = "\r";
        public const string Escape = "\u001b";

        readonly Process process;
        readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// Index in output just past the last matched text; only Expect moves it, and only forward.
        /// </summary>
        int seen;

        public Game()
        {
            string dll = Path.Combine(AppContext.BaseDirectory, "Word_Game.dll");
            // For script, -q stays quiet, -f flushes as it writes, -e passes the game's exit code
            // on for ExitCode, -c names the command, and /dev/null discards the typescript.
            var start = new ProcessStartInfo("script", new[] { "-qfec", $"dotnet \"{dll}\"", "/dev/null" })
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            _ = Task.Run(async () =>
            {
                var buffer = new char[4096];
                int count;
                // ReadAsync returns 0 only at end of stream, so the loop ends when script closes
                // its output; the lock is shared with Expect.
                while ((count = await process.StandardOutput.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    lock (output) output.Append(buffer, 0, count);
            });
        }

        /// <summary>Waits for the text to be printed after the last text waited for.</summary>
        public async Task Expect(string text, int seconds = 45)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                lock (output)
                {
                    // Because the search starts at seen, text printed twice must be waited for
                    // twice, and text printed before the last match never satisfies a later wait.
                    int at = output.ToString().IndexOf(text, seen, StringComparison.Ordinal);
                    if (at >= 0) { seen = at + text.Length; return; }
                    if (DateTime.UtcNow > deadline)
                        Assert.Fail($"Waited {seconds} s for \"{text}\"; the game printed after the last match:\n{output.ToString(seen, output.Length - seen)}");
                }
                await Task.Delay(100);
            }
        }

        public void Send(string keys)
        {
            process.StandardInput.Write(keys);
            process.StandardInput.Flush();
        }

        /// <summary>Sends the line after its prompt is seen.</summary>
        public async Task Answer(string prompt, string line)
        {
            await Expect(prompt);
            Send(line + Enter);
        }

        /// <summary>Plays from the start to the prompt that ends the security dialogue.</summary>
        public async Task ReachGate(string name)
        {
            await Answer(Name, name);
            await Answer(Island, "1");
            await Expect("Press 'Enter' to continue.");
            Send(Enter);
            await Expect($"Navigator: {name} We have arrived");
            await Expect("Please enter to continue..");
        }

        public async Task<int> ExitCode(int seconds = 15)
        {
            // WaitAsync throws a TimeoutException if the game is still running after the given
            // number of seconds.
            await process.WaitForExitAsync().WaitAsync(TimeSpan.FromSeconds(seconds));
            return process.ExitCode;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill(true);
            process.Dispose();
        }
    }
}
