// Client texts for the bs-Latn-BA culture (the public pages' script needs none of its own).
