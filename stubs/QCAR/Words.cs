// Stand-in for the AR SDK (QCAR): the word-tracking types WordManager and WordResult name, as bare
// declarations.
public interface Word : Trackable { }

public class WordBehaviour : TrackableBehaviour { }

public struct OrientedBoundingBox { }
