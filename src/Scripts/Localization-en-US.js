// Client texts for the en-US culture (the public pages' script needs none of its own).
