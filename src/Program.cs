/*
 * Plays a short branching text story in the console, pausing with Thread.Sleep so lines appear one
 * at a time. Each scene is a static method that prints its lines and then calls the next scene
 * directly instead of returning. The story therefore runs as a chain of calls: introduction,
 * island intro, dialogue, math check, meeting, choice, one of two endings, and back to the
 * introduction. The only shared state is the player name, set in the introduction and read by
 * later scenes. Input is read either as whole lines or as single keys taken without echo.
 */
using System;
using System.Threading;

namespace Word_Game
{
    class Program
    {
        /// <summary>
        /// Player name typed in Introduction and read by every later line that mentions the player.
        /// Replaying through an ending asks for it again and overwrites it.
        /// </summary>
        static string name;
        static void Main(string[] args)
        {
            Introduction();
        }
        static void Introduction(){
             Console.Clear();
            // i starts at 0 so the loop below runs at least once. place is never changed, so the
            // check after the loop depends only on i.
            int i = 0;
            string place = "none";
            Console.WriteLine("Welcome to the Sea of the Kings.\n");
            Thread.Sleep(3000);
            Console.Write("What would you like to name your character: ");
            name = Console.ReadLine();
            Console.WriteLine($"\nIn a sea of pirates, one wants to rise above them all, {name}. ");
            Thread.Sleep(3000);
            Console.WriteLine($"\n{name}: We need to do something I am so bored!! ");
            Thread.Sleep(3000);
            Console.WriteLine($"\nNavigator: We can go to  Water Island It is really close to us.");
            Thread.Sleep(3000);
            // The loop exits only for 1 or 2. Text that fails to parse makes TryParse set i to 0,
            // and 0, negatives and anything from 3 upward ask again.
            while(i <= 0 || i >=3){
                Console.WriteLine("\n1. Water Island , Please put the number beside the place");
                Console.Write("\nWhich Island do you want to travel to: ");
                string line = Console.ReadLine();
                // Redirected input that has ended stays ended, so asking again would never stop.
                if(line == null && Console.IsInputRedirected) return;
                int.TryParse(line, out i);
            }
            // Only 1 leads on. For example, "2" passes the loop test, fails here, and restarts the
            // introduction from a cleared screen, name prompt included.
            if(i == 1 && place == "none"){
                Water_Island_Intro();
            }else{
                Introduction();
            }   
        }
        static void Water_Island_Intro(){
            Console.Clear();
            Console.WriteLine("\nWelcome to Water Island. Everything in this city is run and done by water.");
            Thread.Sleep(3000);
            Console.WriteLine("\nThe Elevators, Transportation and Eletricity are all made from Water.");
            Thread.Sleep(3000);
            Console.WriteLine("\nBut there is a dark secret this island holds to become such a prosperous place.");
            Thread.Sleep(3000);
            Console.Write("\nPress 'Enter' to continue.");
            // ReadKey(true) takes keys without echoing them. Enter plays the dialogue scene, and
            // when that call returns the loop waits for another key. Escape ends the loop so this
            // method returns to its caller, and other keys are ignored.
            bool enter = true;
            while(enter)
            {
                switch(Console.ReadKey(true).Key){
                    case ConsoleKey.Enter: 
                    Water_Island_Intro_Dialouge();
                break;
                    case ConsoleKey.Escape:
                     enter=false;
                    break;
                    default:
                     break;

                }
            }
        }
        static void Water_Island_Intro_Dialouge(){
            Console.Clear();
            Console.WriteLine($"\nNavigator: {name} We have arrived on the island.");
            Thread.Sleep(3000);
            Console.WriteLine($"\n{name}: YAY, Finally I wonder what sort of food we will find here.");
            Thread.Sleep(3000);
            Console.WriteLine($"\nCrewmember: You hungry pig, first thing you talk about is food.");
            Thread.Sleep(3000);
            Console.WriteLine("\nSecurity: Hi everyone, We would like to ask you some quick addition math problems.");
            Thread.Sleep(3000);
            Console.WriteLine($"\n{name}: Why do we need to do a math problem to enter?");
            Thread.Sleep(3000);
            Console.WriteLine("\nSecurity: Because we do not accept people who do not know basic math and also it keeps the fishman away.");
            Thread.Sleep(3000);
            Console.WriteLine("\nCrewmember: Why does it keep them away?");
            Thread.Sleep(3000);
            Console.WriteLine("\nSecurity: Because they are smelly, dumb, stinky, dangerous, and ugly creatures.");
            Thread.Sleep(3000);
            Console.WriteLine("\nSecuirity: Enough! chit chat. You either do the math or leave.");
            Console.WriteLine("\nPlease enter to continue..");
             // Same key loop as the island intro, except Escape restarts from the introduction
             // instead of leaving. After either call returns, the loop keeps waiting for keys.
             bool enter = true;
            while(enter)
            {
                switch(Console.ReadKey(true).Key){
                    case ConsoleKey.Enter: 
                     Water_Island_Addition_Game();
                    break;
                    case ConsoleKey.Escape:
                     Introduction();
                    break;
                    default:
                     break;

                }
            }

        }

        static void Water_Island_Addition_Game(){
            Console.Clear();
            Console.Write("\nSecuirty: What is 23 + 50 ?\nPlease, put your answer here: ");
            string answer = Console.ReadLine();
            // The answer must equal "73" exactly as typed, so " 73" or "073" counts as wrong. A
            // wrong answer goes straight to the sad final ending, skipping the meeting with Sally.
            if(answer == "73"){
            Console.WriteLine("\nSecuirty: You are correct! you may enter now.");
            Console.WriteLine("\nPress enter to continue...");
            // After a right answer only Enter moves on. There is no Escape case, so any other key
            // just waits.
            bool enter = true;
            while(enter)
                {
                    switch(Console.ReadKey(true).Key){
                    case ConsoleKey.Enter: 
                        Water_Island_Conflict();
                     break;
                    default:
                        break;
                }
            }
            }else if(answer != "73"){
            Console.WriteLine("\nSecurity: That is honestly sad and you are not even a fishman.");
            Thread.Sleep(3000);
            Console.WriteLine("\nSecurity: You cannot enter this island LEAVE!");
            Thread.Sleep(3000);
            Water_Island_Ending_Final_1();
            }
        }
        static void Water_Island_Conflict(){
            Console.Clear();
            Console.WriteLine($"\n{name}: Let's go to the food place!");
            Thread.Sleep(3000);
            Console.WriteLine($"\nNavigator: Sure! I am hungry");
            Thread.Sleep(3000);
            Console.WriteLine($"\nThey arrive at a food place and see a fish girl trying to get food");
            Thread.Sleep(3000);
            Console.WriteLine($"\nSally: Sir, my name is Sally. Can you please buy me food.");
            Thread.Sleep(3000);
            Console.WriteLine($"\nSally: They price me more and do not share because I am a fishman.");
            Thread.Sleep(3000);
            // The choice prompt prints below this scene's text without clearing the screen, so the
            // story so far stays visible.
            Water_Island_Choice();
        }
        static void Water_Island_Choice(){
            // Only the exact strings "1", "2" or "3" are accepted. Anything else calls this method
            // again to re-prompt, with the earlier text still on screen.
            Console.Write("\n1. Do not buy food  2. Buy her food 3. Make her join the crew, \nPlease put the number: ");
            string option = Console.ReadLine();
                
            if(option == "1"){
                Console.WriteLine($"\n{name}: Sorry girl, I got my own crew to feed.");
                Thread.Sleep(3000);
                Console.WriteLine($"\nGirl: Please I have not eating in 4 months.");
                Thread.Sleep(3000);
                Console.WriteLine($"\n{name}: No! bye");
                Thread.Sleep(3000);
                Console.WriteLine($"\nThe girl is left feeling hunger");
                Thread.Sleep(3000);
                // Refusing leads to the starvation ending.
                Water_Island_Ending_1();
                
            }else if(option == "2"){
                Console.WriteLine($"\n{name}: Sure girl, Here you go");
                Thread.Sleep(3000);
                Console.WriteLine($"\nSally: Thank you sir, I have not eating in 4 months");
                Thread.Sleep(3000);
                Console.WriteLine($"\n{name}: No problem! bye");
                Thread.Sleep(3000);
                Console.WriteLine($"\nThe girl is left being feed");
                // Buying one meal also leads to Ending_1, the same starvation ending as option 1.
                // Only option 3 reaches Ending_2.
                Water_Island_Ending_1();
                

            }else if(option == "3"){
                Console.Clear();
                Console.WriteLine($"\n{name}: Sally, was it? Wanna join my crew?");
                Thread.Sleep(3000);
                Console.WriteLine($"\n{name}:  You can eat all you want");
                Thread.Sleep(3000);
                Console.WriteLine($"\nSally: Yes Please! I have no one here");
                Thread.Sleep(3000);
                Console.WriteLine($"\nSally: My mom died after giving birth to me.");
                Thread.Sleep(3000);
                Console.WriteLine($"\nSally: My dad got shot and killed.");
                Thread.Sleep(3000);
                Console.WriteLine($"\nSally: Because He tried to steal food for me");
                Thread.Sleep(3000);
                // Recruiting Sally is the only path to the happy ending.
                Water_Island_Ending_2();
            }else{
                Water_Island_Choice();
            }
            
        }
        static void Water_Island_Ending_1(){
            Console.Clear();
            Console.WriteLine($"\nAfter a few weeks...");
            Thread.Sleep(3000);
            Console.WriteLine($"\nThe fish girl dies from stravation.");
            Thread.Sleep(3000);
            Console.WriteLine($"\nSince no one would feed her food.");
            Thread.Sleep(3000);
            // Continues into the same sad final scene that a wrong math answer reaches directly.
            Water_Island_Ending_Final_1();
        }
         static void Water_Island_Ending_2(){
            Console.Clear();
            Console.WriteLine($"\nAfter a few weeks...");
            Thread.Sleep(3000);
            Console.WriteLine("\nThe fish girl is happy and joyful");
            Thread.Sleep(3000);
            Console.WriteLine("\nShe has a new family that will accept her.");
            Thread.Sleep(3000);
            Water_Island_Ending_Final_2();
        }
        static void Water_Island_Ending_Final_1(){
            Console.Clear();
            Console.WriteLine("\nThe crew leaves the Island feeling sad and guilty.");
            Thread.Sleep(3000);
            Console.WriteLine("\nTHE END..");
            // Holds the closing text for ten seconds, then calls Introduction, which clears the
            // screen and asks for a new name, so the story starts over.
            Thread.Sleep(10000);
            Introduction();

        }
        static void Water_Island_Ending_Final_2(){
            Console.Clear();
            Console.WriteLine("\nThe crew leaves the Island feeling happy and joyful");
            Thread.Sleep(3000);
            Console.WriteLine("\nTHE END...");
            // Same ten-second hold and restart as the sad ending, after the happy closing text.
            Thread.Sleep(10000);
            Introduction();

        }
    }
}
