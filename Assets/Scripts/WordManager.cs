using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// The word manager keeps track of the words in the scene. Other classes can
/// query the currently active word results, the newly detected words and the
/// words that have been lost, and look up the word behaviour for a word.
/// </summary>
public abstract class WordManager
{
    #region PUBLIC_METHODS

    /// <summary>
    /// Retrieves all of the word results that are currently active.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerable{WordResult}"/> containing all of the
    /// active word results.
    /// </returns>
    public abstract IEnumerable<WordResult> GetActiveWordResults();

    /// <summary>
    /// Gets the word results associated with the new words that have not been
    /// seen before.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerable{WordResult}"/> containing all of the new
    /// word results.
    /// </returns>
    public abstract IEnumerable<WordResult> GetNewWords();

    /// <summary>
    /// Gets the words that are no longer being tracked (i.e. words that have
    /// just entered the <see cref="TrackableBehaviour.Status.LIMITED"/> or
    /// <see cref="TrackableBehaviour.Status.NOT_FOUND"/> states.
    /// </summary>
    /// <returns>
    /// An <see cref="IEnumerable{Word}"/> containing all of the recently lost
    /// words.
    /// </returns>
    public abstract IEnumerable<Word> GetLostWords();

    /// <summary>
    /// Attempts to get the word behaviour for the specified word.
    /// </summary>
    /// <param name="word">
    /// The word instance we are interested in.
    /// </param>
    /// <param name="behaviour">
    /// The word behaviour associated with the specified word.
    /// </param>
    /// <returns>
    /// 'true' if the retrieval of the behaviour is successful, 'false'
    /// otherwise.
    /// </returns>
    public abstract bool TryGetWordBehaviour(Word word,
        out WordBehaviour behaviour);

    #endregion // PUBLIC_METHODS
}
