// Client texts for the sr-Cyrl-CS culture (the public pages' script needs none of its own).
