-- The example-sentence store that TMAClass.accessTMA reads and writes: one row per sentence
-- pair, the Japanese sentence with its Korean or Chinese translation, and the part-of-speech
-- codes and base forms of the Japanese sentence's content words.
CREATE TABLE t_phrase (
    Phrase_Code TEXT PRIMARY KEY,
    Phrase_Ja TEXT,
    Phrase_Ko TEXT,
    Phrase_Ch TEXT,
    Phrase_Pos TEXT,
    Phrase_ToWords TEXT
);
