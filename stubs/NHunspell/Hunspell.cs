// Stand-in for NHunspell (no registry serves it): a Hunspell spell checker that hands the work on to WeCantSpell.Hunspell.
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
    /// <summary>Checks words against a Hunspell .aff/.dic pair, plus the words added at run time.</summary>
    public class Hunspell : IDisposable
    {
        private WordList words;

        public Hunspell(string affFile, string dictFile)
        {
            words = WordList.CreateFromFiles(dictFile, affFile);
        }

        /// <summary>True when the word is spelled correctly.</summary>
        public bool Spell(string word) => Words.Check(word);

        /// <summary>Spelling suggestions for a word, best first.</summary>
        public List<string> Suggest(string word) => Words.Suggest(word).ToList();

        /// <summary>Adds a word to the dictionary in memory (the files are not changed); false when it was there already.</summary>
        public bool Add(string word) => Words.Add(word);

        public void Dispose() => words = null;

        private WordList Words => words ?? throw new ObjectDisposedException(nameof(Hunspell));
    }
}
