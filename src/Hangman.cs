using System;
using System.Collections.Generic;
using System.IO;

class Hangman
{
    private static string word;
    private static int wordLen;
    private static char[] revealedWord;
    private static int tries = 6;
    private static int letterGuesses = 0;
    private static List<char> guessedLetters = new List<char>();
    private static List<string> guessedWords = new List<string>();

    static void Main()
    {
        Console.WriteLine("Hangman");
        Console.WriteLine("Made by SampleDev :)");
        Console.WriteLine("");

        List<string> words = new List<string>(File.ReadAllLines("Data/word_list.txt"));
        Random random = new Random();
        word = words[random.Next(words.Count)]; // Picks random word from list
        wordLen = word.Length;

        // One underscore per character; letters fill in at their indexes as they are found.
        revealedWord = new string('_', wordLen).ToCharArray();
        Console.WriteLine($"Word length: {wordLen}\n");

        string guess = Guess();
        Console.WriteLine("");
        string guessCheck = GuessCheck(guess);
        // The loop ends only when tries is set to 7 after running out; a win leaves through
        // Environment.Exit inside Correct, so the "Correct!" branch below is never reached after GuessCheck.
        while (tries != 7)
        {
            Console.WriteLine(guessCheck);
            if (guessCheck == "Correct!")
            {
                Correct();
            }
            else
            {
                if (tries == 0)
                {
                    tries = 7; // Stops main() loop and ends game
                    Console.WriteLine("");
                    Fail();
                }
                else
                {
                    Console.WriteLine("");
                    guess = Guess();
                    guessCheck = GuessCheck(guess);
                }
            }

        }
    }

    static string Guess()
    {
        string guess;
        do
        {
            Console.Write("Guessed words: " + string.Join(", ", guessedWords) + "\n");
            Console.Write("Current progress: " + new string(revealedWord) + "\n");
            Console.Write("Guess: ");
            // Blank or all-space input is asked for again and never reaches GuessCheck.
            // End of input leaves ReadLine null: no guess can come, so the game ends there.
            guess = Console.ReadLine()?.Trim();
            if (guess == null)
            {
                Environment.Exit(0);
            }
        } while (string.IsNullOrEmpty(guess));
        return guess;
    }

    static string GuessCheck(string guess)
    {
        // Every guess, letters included, is recorded here first, so a repeat typed the same way is
        // caught by this check; the guessedLetters check below catches a letter typed in the other case.
        if (guessedWords.Contains(guess))
        {
            return $"You already guessed '{guess}'. Try again. Tries left: {tries}";
        }

        guessedWords.Add(guess);

        List<int> lPos = new List<int>();
        // A whole-word match ignores case, and so does a letter below: it is lowered to match the
        // lower-case word list, so 'A' reveals 'a'.
        if (guess.Equals(word, StringComparison.OrdinalIgnoreCase))
        {
            Correct();
            return "Correct!";

        }
        else if (guess.Length == 1) // Letter guess
        {
            char letter = char.ToLower(guess[0]);
            if (guessedLetters.Contains(letter))
            {
                return $"You already guessed '{letter}'. Tries left: {tries}";
            }
            guessedLetters.Add(letter);

            for (int i = 0; i < word.Length; i++)
            {
                if (word[i] == letter)
                {
                    // Positions are shown 1-based: a hit at index 0 and 2 prints "1, 3".
                    lPos.Add(i + 1);
                    revealedWord[i] = letter;
                }
            }
            if (lPos.Count > 0)
            {
                // Finding the last hidden letter wins, as typing the whole word does.
                if (!new string(revealedWord).Contains('_'))
                {
                    Correct();
                    return "Correct!";
                }
                return $"Letter in position/s {string.Join(", ", lPos)}.\nCurrent progress: {new string(revealedWord)}. Tries left: {tries}";
            }
            else
            {
                // Only a miss costs a try; a repeat costs nothing. Six misses take tries from 6 to
                // 0, which Main then treats as a loss.
                tries--;
                return $"Letter not in word. Tries left: {tries}";
            }
        }
        else // Word guess
        {
            tries--;
            return $"{guess} is not the word. Tries left: {tries}";
        }
    }

    static void Correct()
    {
        Console.WriteLine("\nYou got it! The word was " + word + "!");
        Console.WriteLine("Press any key to exit...");
        Console.ReadKey();
        Environment.Exit(0);
    }

    static void Fail()
    {
        Console.WriteLine("\nIncorrect! The word was " + word + ".");
        Console.WriteLine("Press any key to exit...");
        Console.ReadKey();
        Environment.Exit(0);
    }
}
